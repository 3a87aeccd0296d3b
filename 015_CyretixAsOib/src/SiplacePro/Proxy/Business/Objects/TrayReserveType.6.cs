/*
 * Exposes eight tray reserve settings of one server-side object as properties, each read or
 * written through a channel call keyed by OID_Long. The five marked Model(true) keep a cached
 * backing field. Their getters return that field. Their setters skip resource objects and
 * unchanged values, call the server, pass the old value to RollbackManager and only then update
 * the field. The three margin properties marked Model(false) have no field, so every get and set
 * goes to the server. Every server call runs under LockObject inside a retry loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts, and every setter wraps that loop in a TransactionScope
 * that is committed when no exception escapes.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    #region Namespace Dependencies
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.Sockets;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    #endregion

    /// <summary>
    /// Represents a tray reserve object in SIPLACE Pro.
    /// </summary>
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType {
        /// <summary>
        /// The range attribute allows -999.999 to 999.999 mm, but the setter below does not test
        /// it, so a value outside that range is sent to the server unchanged.
        /// </summary>
        [RangeValue(-999.999, 999.999)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector from object's origin to 0 point of current " +
"position. For example, SIPLACE Pro assigns the center of a " +
"waffle pack tray to be its origin for drawing and positioning " +
"purposes.  The ZeroPointY Offset is the vector from that origin to " +
"the X coordinate to the lower-left corner of the actual waffle " +
"pack tray (or tray reserve).  This property is user-defined for " +
"IBoardSide, IPanel, IReceptacle, and ITrayReserveType only in " +
"[mm].   Refer to online help for more extensive offset information. " +
"Refer to OffsetZeroPointY Property for a code example.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY 
        {
            // Returns the cached field with no server call, so a change made on the server by some
            // other route is not seen here unless the field is updated.
            get
            {
                return _fieldOffsetZeroPointY;
            }
            // Steps run in a fixed order: resource check, equality check, open the transaction,
            // lock, retry loop (write to server, record old value, update field), release the
            // lock, commit.
            set 
            {
                // The named scope sets the log context for this accessor and is disposed on every
                // exit, including the two early returns below.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointY")) 
                {
                    // Through this proxy a resource object cannot be changed: the setter logs a
                    // warning and returns without touching the field, the server or any
                    // transaction.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("TrayReserveType.OffsetZeroPointY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // Double.Equals treats 0.0 and -0.0 as equal and NaN as equal to NaN. So
                    // writing 1.5 over a cached 1.5, or -0.0 over 0.0, returns here with no server
                    // call and no transaction.
                    if (_fieldOffsetZeroPointY.Equals(value)) return;
                    // The transaction is opened before the lock is taken and committed after the
                    // lock is released. If an exception escapes the loop, Commit is skipped and
                    // the scope is disposed without it.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                    {
                        // Counts attempts for this one write. It is passed by reference to the
                        // helper calls, which may advance it, and the loop stops once it reaches
                        // the session limit. With a limit of 0 the body never runs and nothing is
                        // sent.
                        int counter = 0;
                        // LockObject is held for the whole loop, including retries. A second
                        // thread's call on this object cannot slip in between this server write,
                        // its rollback record and the field update.
                        lock (LockObject)
                        {
                            // If the loop ends because the counter reached the limit and not
                            // through break, the field keeps its old value and no rollback entry
                            // is made, yet the transaction below is still committed.
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    // When the shared session is flagged down and is not starting
                                    // up, the helper probes the service. Then continue goes back
                                    // to the loop test, so the counter decides whether another
                                    // attempt follows.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // The server write comes first, so a call that throws leaves
                                    // both the cached field and the rollback record untouched.
                                    GetChannel().set_OffsetZeroPointY_Long(OID_Long, (double)value);
                                    // The previous field value goes to RollbackManager with this
                                    // property's id only after the server accepted the new value,
                                    // so each entry matches a write that happened.
                                    RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.TrayReserveType_OffsetZeroPointY, this);
                                    _fieldOffsetZeroPointY = value;
                                    // Success marks the session alive again. The session is
                                    // shared, so later calls on any object using it take the
                                    // direct path instead of the probe branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    // Communication faults are not rethrown here. The helper
                                    // receives the counter and the exception, and control returns
                                    // to the loop test, which either retries or ends the loop.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    // Socket failures are treated exactly like communication
                                    // faults: same helper, same shared counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    // Any other exception is logged at Error level and rethrown
                                    // with its original stack trace. It leaves the loop and
                                    // releases the lock, and the transaction is disposed without
                                    // Commit.
                                    Logger.DoLog("TrayReserveType:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Reached after a successful write, after a value that was never sent
                        // because the counter ran out, or after a zero limit; in every case the
                        // scope is committed.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Model(false) margin with no backing field. The DefaultValue of 2.5 mm is metadata only
        /// and is not applied by this code.
        /// </summary>
        [RangeValue(0d, 999.999)]
        [DefaultValue(2.5)]
        [Documentation("Gets/Sets the top margin of a waffle pack tray in [mm].Note: A " +
"margin is the portion of a waffle pack tray that measures from " +
"the outside edge of the tray to the outside edge of a receptacle; " +
"there are four types of margins: top, bottom, left, and right.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double TopMargin 
        {
            // The getter uses the same lock and retry loop as the setters but opens no
            // TransactionScope.
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double TopMargin")) 
                {
                    // Stays 0 when there is no session or when no attempt succeeds, so a returned
                    // 0 cannot by itself be told apart from a real 0 mm margin.
                    double computedValue = 0d;
                    int counter = 0;
                    // With no session the getter skips the lock and the loop and returns 0
                    // directly.
                    if (SessionInstance != null) 
                    {
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // Each read asks the server again. Two reads in a row can
                                    // therefore differ if the margin changed in between.
                                    computedValue = (double)GetChannel().get_TopMargin_Long(OID_Long);
                                    // A successful read also clears a down flag on the shared
                                    // session, just as a successful write does.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    // Unexpected errors during a read are logged and rethrown, so
                                    // the caller gets the exception instead of a 0.
                                    Logger.DoLog("TrayReserveType:double TopMargin: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns the value from the last successful channel call, or the initial 0.
                    return computedValue;
                }
            }
            // Unlike the cached properties, this setter has no resource-object check and no
            // equality check. Every assignment, even of the current value, opens a transaction and
            // calls the server.
            set 
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double TopMargin")) 
                {
                    // The setter does not test SessionInstance for null the way the getter does;
                    // it passes it straight to the transaction and reads its retry limit.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                    {
                        int counter = 0;
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // No old value goes to RollbackManager and no local field
                                    // changes; the margin is held only on the server.
                                    GetChannel().set_TopMargin_Long(OID_Long, (double)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    Logger.DoLog("TrayReserveType:double TopMargin: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Committed once the loop ends without an exception, whether or not the
                        // server call succeeded.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached Model(true) property: reads come from _fieldColor, and writes go to the server
        /// before that field changes.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Drawing.Color Color 
        {
            get
            {
                // Returns the last value stored in the field; no server round trip.
                return _fieldColor;
            }
            set 
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_System.Drawing.Color Color")) 
                {
                    // A resource object keeps its color: the call is logged as a warning and
                    // ignored.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("TrayReserveType.Color: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // Color.Equals compares the ARGB value together with name and known-color
                    // state. Color.Red and Color.FromArgb(255, 0, 0) are therefore unequal, and
                    // assigning the second over the first still triggers a server write.
                    if (_fieldColor.Equals(value)) return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                    {
                        int counter = 0;
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // The Color struct is passed to the channel as is. The enum
                                    // properties further down are cast to int instead.
                                    GetChannel().set_Color_Long(OID_Long, value);
                                    // The replaced color is recorded under the Color property id
                                    // only after the server call returned.
                                    RollbackManager.Set(_fieldColor, PropertyId.TrayReserveType_Color, this);
                                    // The cache is updated last, so the getter never reports a
                                    // color the server did not accept.
                                    _fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    Logger.DoLog("TrayReserveType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the lock release, as in the other setters.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Model(false) bottom margin, range 0 to 999.999 mm by attribute. It is read and written
        /// live like TopMargin and has no local copy.
        /// </summary>
        [RangeValue(0d, 999.999)]
        [DefaultValue(2.5)]
        [Documentation("Gets/Sets the bottom margin of a waffle pack tray in [mm].Note: " +
"A margin is the portion of a waffle pack tray that measures from " +
"the outside edge of the tray to the outside edge of a receptacle; " +
"there are four types of margins: top, bottom, left, and right.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BottomMargin 
        {
            get
            {
                // A new log scope per read, named for this getter.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double BottomMargin")) 
                {
                    // Default result when there is no session or no attempt succeeds.
                    double computedValue = 0d;
                    int counter = 0;
                    // The null check covers only the getter path; without a session no channel is
                    // used.
                    if (SessionInstance != null) 
                    {
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    // While the session is marked down, each pass probes it first
                                    // instead of calling the channel.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // The value comes straight from the server for this object's
                                    // OID_Long; nothing is kept afterwards.
                                    computedValue = (double)GetChannel().get_BottomMargin_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    // Transient faults use the same counter as the probe, so
                                    // probes and failed reads share one attempt budget.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    Logger.DoLog("TrayReserveType:double BottomMargin: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // Either the server value or 0, as traced above.
                    return computedValue;
                }
            }
            // Every assignment writes to the server, including one equal to the present margin,
            // since there is no field to compare against.
            set 
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double BottomMargin")) 
                {
                    // Scope opened outside the lock; its Commit depends only on no exception
                    // escaping.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                    {
                        int counter = 0;
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // The value is sent without a range check against the 0 to
                                    // 999.999 attribute.
                                    GetChannel().set_BottomMargin_Long(OID_Long, (double)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    // Unexpected faults skip Commit because the rethrow leaves the
                                    // using block first.
                                    Logger.DoLog("TrayReserveType:double BottomMargin: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commit runs only once the lock is released.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Model(false) right margin, range 0 to 999.999 mm by attribute. It follows the same live
        /// read and write path as the top and bottom margins.
        /// </summary>
        [RangeValue(0d, 999.999)]
        [DefaultValue(2.5)]
        [Documentation("Gets/Sets the top margin of a waffle pack tray in [mm].Note: A " +
"margin is the portion of a waffle pack tray that measures from " +
"the outside edge of the tray to the outside edge of a receptacle; " +
"there are four types of margins: top, bottom, left, and right.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double RightMargin 
        {
            get
            {
                // Log scope for a single read; it is disposed before the value is returned.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double RightMargin")) 
                {
                    double computedValue = 0d;
                    int counter = 0;
                    // No session means no lock and a returned 0.
                    if (SessionInstance != null) 
                    {
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    // The probe branch does not call the channel; the next pass
                                    // through the loop does, if the counter still allows it.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // Fresh server read on every access.
                                    computedValue = (double)GetChannel().get_RightMargin_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    // Communication faults hand the counter to the helper and then
                                    // loop again.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    Logger.DoLog("TrayReserveType:double RightMargin: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                    }
                    // If attempts ran out, this is still the initial 0.
                    return computedValue;
                }
            }
            set 
            {
                // This setter has no resource-object guard, so it also runs for resource objects.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double RightMargin")) 
                {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                    {
                        // Fresh attempt counter for this write only; it is not shared with other
                        // calls.
                        int counter = 0;
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // The only effect is on the server; nothing local records the
                                    // old or new value.
                                    GetChannel().set_RightMargin_Long(OID_Long, (double)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    // Logged with the property name in the message, then rethrown
                                    // to the caller.
                                    Logger.DoLog("TrayReserveType:double RightMargin: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Committed even when every attempt failed without throwing.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached Model(true) flag backed by _fieldConsiderComponentHeight.
        /// </summary>
        [Documentation("Read only for ILinearReserveType and  ITapeFixedReserveType." +
"  'True' indicates if the height of a component factors into the " +
"z axis of its pick-up coordinates.   For instance, if a component " +
"would normally be picked up at x1, y1, and z1 in a feeder's reserve " +
"and ConsiderComponentHeight is True, the new pick-up coordinates " +
"are (x1,y1,z1+ the height of the component). Default: False.")]
        [DefaultValue(true)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ConsiderComponentHeight 
        {
            get
            {
                // Served from the field with no channel call.
                return _fieldConsiderComponentHeight;
            }
            set 
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool ConsiderComponentHeight")) 
                {
                    // For resource objects the flag cannot be changed through this setter; the
                    // attempt is only logged.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("TrayReserveType.ConsiderComponentHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // Assigning the flag its present value, such as true over a cached true,
                    // returns here with no transaction and no server call.
                    if (_fieldConsiderComponentHeight.Equals(value)) return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                    {
                        int counter = 0;
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // The bool is passed to the channel unchanged.
                                    GetChannel().set_ConsiderComponentHeight_Long(OID_Long, value);
                                    // The prior flag goes to RollbackManager under its property id
                                    // after the server write succeeded.
                                    RollbackManager.Set(_fieldConsiderComponentHeight, PropertyId.TrayReserveType_ConsiderComponentHeight, this);
                                    // Field updated only after the server and the rollback record,
                                    // so a thrown call leaves the old flag in place.
                                    _fieldConsiderComponentHeight = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    Logger.DoLog("TrayReserveType:bool ConsiderComponentHeight: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commit after the lock, as in the other setters.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached Model(true) enum property. Its getter reads _fieldAsymmetricDefaultMarginX, and
        /// its setter follows the same guarded write path as the other cached properties.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginX.Left)]
        [Documentation("AsymmetricDefaultMarginX returns whether a selected waffle pack " +
"tray will contain a left or right margin whose measurements" +
". are inconsistent with the other margins.Note: A margin is " +
"the portion of a waffle pack tray that measures from the outside " +
"edge of the tray to the outside edge of a receptacle; there are " +
"four types of margins: top, bottom, left, and right.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginX AsymmetricDefaultMarginX 
        {
            get
            {
                // Local value only; there is no server read on get.
                return _fieldAsymmetricDefaultMarginX;
            }
            set 
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.MarginX AsymmetricDefaultMarginX")) 
                {
                    // Resource objects ignore the assignment after logging a warning.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("TrayReserveType.AsymmetricDefaultMarginX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // Enum equality compares the underlying numbers, so a value cast from the same
                    // int as the cached member counts as unchanged and returns early.
                    if (_fieldAsymmetricDefaultMarginX.Equals(value)) return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                    {
                        int counter = 0;
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // The enum is sent as its underlying int, so the server
                                    // receives the number, not the member name. Changing MarginX's
                                    // numbering would change what is sent.
                                    GetChannel().set_AsymmetricDefaultMarginX_Int_Long(OID_Long, (int)value);
                                    // The old enum value is recorded under its property id once
                                    // the server has taken the new one.
                                    RollbackManager.Set(_fieldAsymmetricDefaultMarginX, PropertyId.TrayReserveType_AsymmetricDefaultMarginX, this);
                                    // Cache updated last, after the server write and the rollback
                                    // record.
                                    _fieldAsymmetricDefaultMarginX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    Logger.DoLog("TrayReserveType:ProxyBizTypes.MarginX AsymmetricDefaultMarginX: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commit closes the write once the lock is released.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached Model(true) enum, handled like AsymmetricDefaultMarginX but with MarginY values.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginY.Top)]
        [Documentation("AsymmetricDefaultMarginY returns whether a selected waffle pack " +
"tray will contain a top or bottom margin whose measurements" +
". are inconsistent with the other margins.Note: A margin is " +
"the portion of a waffle pack tray that measures from the outside " +
"edge of the tray to the outside edge of a receptacle; there are " +
"four types of margins: top, bottom, left, and right.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginY AsymmetricDefaultMarginY 
        {
            get
            {
                // Returns the cached enum with no server call.
                return _fieldAsymmetricDefaultMarginY;
            }
            set 
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.MarginY AsymmetricDefaultMarginY")) 
                {
                    // Guard against changing resource objects; the setter logs and returns.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("TrayReserveType.AsymmetricDefaultMarginY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }
                    // An unchanged enum value needs no round trip and no transaction.
                    if (_fieldAsymmetricDefaultMarginY.Equals(value)) return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                    {
                        int counter = 0;
                        lock (LockObject)
                        {
                            while (counter < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        continue;
                                    }
                                    // Sent to the channel as its underlying int, like the X
                                    // variant.
                                    GetChannel().set_AsymmetricDefaultMarginY_Int_Long(OID_Long, (int)value);
                                    // Old value handed to RollbackManager with this property's id
                                    // after the server call succeeded.
                                    RollbackManager.Set(_fieldAsymmetricDefaultMarginY, PropertyId.TrayReserveType_AsymmetricDefaultMarginY, this);
                                    // The field changes only after both steps above have
                                    // succeeded.
                                    _fieldAsymmetricDefaultMarginY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (SocketException e) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, e, SessionInstance);
                                }
                                catch (Exception e) 
                                {
                                    Logger.DoLog("TrayReserveType:ProxyBizTypes.MarginY AsymmetricDefaultMarginY: Got exception!", Logger.LogLevel.Error, e, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commit of the scope opened before the lock; it is skipped only if an
                        // exception escaped the loop.
                        transactionScope.Commit();
                    }
                }
            }
        }
    }
}
