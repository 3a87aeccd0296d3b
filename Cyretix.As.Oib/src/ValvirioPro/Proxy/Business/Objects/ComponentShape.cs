/*
 * Exposes the settings of a server-side component shape as properties that read and write through
 * a remote service channel, addressed by this object's OID_Long. The four Z-axis travel profile
 * properties keep no local copy, so both their get and set accessors go to the channel.
 * RequiredPrecisionClass, NozzleOrientation and CompressionDistance are read from a local field
 * and written through the channel; after a successful call the previous value is recorded with
 * RollbackManager. Each channel call runs under LockObject inside a retry loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts. In that loop a dead service leads to
 * ReliableChannelHelper.ForceCheckAlive, communication and socket failures go to
 * HandleCommunicationError, and both helpers receive the shared retryCount by ref. Each setter
 * wraps its loop in a TransactionScope on the session and commits it afterwards, while any other
 * exception is logged and rethrown, so the scope is disposed without Commit.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class ComponentShape : ServerObjectBase, IDeserializationCallback {
        /// <summary>
        /// This property has no backing field, so every access asks the server. Two reads in a row
        /// cost two channel calls and can return different values if the server changed in between.
        /// DefaultValue Standard is only the declared default; the getter's own fallback, used when
        /// no call succeeds, is Undefined.
        /// </summary>
        [DefaultValue(TravelProfileTypePickUpMoveDown.Standard)]
        [Documentation("Z axis movement profile of the downward motion, when picking up a component.")]
        [Model(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower
        {
            // The getter passes the raw integer from the server straight through an enum cast. C#
            // does not check that cast against the defined members, so an integer the enum does
            // not name arrives as an undefined enum value rather than as an exception.
            get
            {
                // The using disposes the context scope on every exit path, including the rethrow
                // in the catch-all, so it spans exactly one execution of this accessor.
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower")) {
                    // Undefined is what the caller receives when the loop ends without a
                    // successful call, for example when MaxNumberOfRetryAttempts is 0 and the body
                    // never runs, or when retryCount reaches the limit through the helpers.
                    TravelProfileTypePickUpMoveDown returnValue = TravelProfileTypePickUpMoveDown.Undefined;
                    // Counter passed by ref to the ReliableChannelHelper calls. With
                    // MaxNumberOfRetryAttempts of 3, the loop keeps going only while retryCount is
                    // 0, 1 or 2.
                    int retryCount = 0;
                    // LockObject is held for the whole retry loop, including ForceCheckAlive and
                    // the error handling. Any other accessor of this object that takes the same
                    // lock waits until this read succeeds, throws or runs out of attempts.
                    lock (this.LockObject) {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            // The liveness check is skipped while the session IsInitializing is
                            // true. During initialization the call goes straight to the channel
                            // even if IsServiceAlive is still false.
                            try {
                                // Make sure the channel is alive.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                    // Nothing else on this path changes retryCount, so this
                                    // continue only ends because the helper receives the counter
                                    // by ref.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    // Jumping back to the loop test re-evaluates both the attempt
                                    // limit and the two session flags before the channel is tried.
                                    continue;
                                }
                                // Now it is ok to invoke the channel.
                                returnValue = (TravelProfileTypePickUpMoveDown)this.GetChannel().get_TravelProfileTypePickupLower_Int_Long(this.OID_Long);
                                // The flag is set only after the call has returned. A success
                                // therefore puts IsServiceAlive back to true, whatever state
                                // earlier failure handling left it in.
                                this.SessionInstance.IsServiceAlive = true;
                                // Leaves the loop at once after the first successful call;
                                // retryCount is not looked at again.
                                break;
                            }
                            catch (CommunicationException communicationException) {
                                // This catch does not rethrow. The helper receives retryCount by
                                // ref, and the loop condition then decides whether another attempt
                                // follows. If none does, the getter falls through to return
                                // Undefined.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                            }
                            catch (SocketException socketException) {
                                // SocketException does not derive from CommunicationException, so
                                // it needs its own catch to get the same retry handling instead of
                                // reaching the catch-all.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                            }
                            catch (Exception exception) {
                                // Any other failure, from the channel call or from
                                // ForceCheckAlive, is logged at Error level and not retried.
                                Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                // A bare throw keeps the original stack trace. The lock and the
                                // context scope are released as the exception leaves their blocks.
                                throw;
                            }
                        }
                    }
                    // Returned after the lock has been released, so the value may already be stale
                    // if another thread has since written this property.
                    return (returnValue);
                }
            }
            // The value is sent on every assignment, even when it matches what the server holds,
            // because there is no local copy to compare against. Context scope, transaction and
            // lock are entered in that order and unwound in reverse.
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower")) {
                    // The transaction is opened before the lock is taken and committed after it is
                    // released. If the catch-all rethrows, the using disposes the scope without
                    // reaching Commit.
                    using (var transactionScope = new TransactionScope(this.SessionInstance)) {
                        // Each assignment starts with a fresh counter, so failures in an earlier
                        // get or set do not use up attempts here.
                        int retryCount = 0;
                        lock (this.LockObject) {
                            // This is the same retry loop as the getter, but a run that uses up
                            // its attempts does not report failure through a return value, since a
                            // setter has none.
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // Make sure the channel is alive.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                        // The helper receives the counter by ref, just as in the
                                        // getter. Only through it can this continue stop
                                        // repeating.
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Now it is ok to invoke the channel.
                                    this.GetChannel().set_TravelProfileTypePickupLower_Int_Long(this.OID_Long, (int)value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Success leaves the loop while the lock is still held; the
                                    // transaction is committed only after the lock block has
                                    // closed.
                                    break;
                                }
                                catch (CommunicationException communicationException) {
                                    // A communication failure during the write is handled like one
                                    // during a read: no rethrow, and the counter shared by ref
                                    // decides whether the write is attempted again.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                                }
                                catch (SocketException socketException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                                }
                                catch (Exception exception) {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    // The rethrow skips Commit, so the enclosing TransactionScope
                                    // is disposed uncommitted.
                                    throw;
                                }
                            }
                        }
                        // Reached only when no exception has left the loop. Commit runs outside
                        // LockObject, after the lock has been released.
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// The upward pickup motion uses the same uncached path as TravelProfileTypePickupLower.
        /// The value travels as its int form through get_ and
        /// set_TravelProfileTypePickupRaise_Int_Long.
        /// </summary>
        [DefaultValue(TravelProfileTypePickUpMoveUp.Standard)]
        [Documentation("Z axis movement profile of the upward motion, when a component was picked up.")]
        [Model(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise")) {
                    // The fallback is the Undefined member of TravelProfileTypePickUpMoveUp, a
                    // separate enum type from the downward profile, so the two properties cannot
                    // exchange values without a cast.
                    TravelProfileTypePickUpMoveUp returnValue = TravelProfileTypePickUpMoveUp.Undefined;
                    int retryCount = 0;
                    lock (this.LockObject) {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Make sure the channel is alive.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    // Returns to the loop condition, which both ends the read when
                                    // the limit is reached and re-checks liveness before the next
                                    // attempt.
                                    continue;
                                }
                                // Now it is ok to invoke the channel.
                                returnValue = (TravelProfileTypePickUpMoveUp)this.GetChannel().get_TravelProfileTypePickupRaise_Int_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                            }
                            catch (SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                            }
                            catch (Exception exception) {
                                Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    // Returned outside the lock. An integer the enum does not name passes through
                    // the cast unchanged, as in the pickup-lower getter.
                    return (returnValue);
                }
            }
            // Writes through immediately with no equality short-cut, because no local value exists
            // to compare with.
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise")) {
                    // This assignment gets its own TransactionScope on the session, created here
                    // and committed only after the retry loop has finished without an exception
                    // escaping.
                    using (var transactionScope = new TransactionScope(this.SessionInstance)) {
                        int retryCount = 0;
                        lock (this.LockObject) {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // Make sure the channel is alive.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Now it is ok to invoke the channel.
                                    this.GetChannel().set_TravelProfileTypePickupRaise_Int_Long(this.OID_Long, (int)value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                                }
                                catch (SocketException socketException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                                }
                                catch (Exception exception) {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Placement counterpart of the pickup profiles, following the same uncached read and write
        /// path with TravelProfileTypePlacementMoveDown values. DefaultValue Standard is declared
        /// here, while the getter falls back to Undefined.
        /// </summary>
        [DefaultValue(TravelProfileTypePlacementMoveDown.Standard)]
        [Documentation("Z axis movement profile of the downward motion, when placing a component on the board.")]
        [Model(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower")) {
                    // Stays Undefined unless get_TravelProfileTypePlaceLower_Int_Long returns
                    // without throwing.
                    TravelProfileTypePlacementMoveDown returnValue = TravelProfileTypePlacementMoveDown.Undefined;
                    int retryCount = 0;
                    lock (this.LockObject) {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Make sure the channel is alive.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }
                                // Now it is ok to invoke the channel.
                                returnValue = (TravelProfileTypePlacementMoveDown)this.GetChannel().get_TravelProfileTypePlaceLower_Int_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException) {
                                // A communication error neither changes returnValue nor rethrows,
                                // so a read whose attempts all fail this way yields Undefined.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                            }
                            catch (SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                            }
                            catch (Exception exception) {
                                Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    return (returnValue);
                }
            }
            // The enum is sent as (int)value, so the server receives the underlying integer of
            // whichever member, defined or not, was assigned.
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower")) {
                    using (var transactionScope = new TransactionScope(this.SessionInstance)) {
                        int retryCount = 0;
                        lock (this.LockObject) {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // Make sure the channel is alive.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Now it is ok to invoke the channel.
                                    this.GetChannel().set_TravelProfileTypePlaceLower_Int_Long(this.OID_Long, (int)value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                                }
                                catch (SocketException socketException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                                }
                                catch (Exception exception) {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commits after the lock has been released; a rethrown non-communication
                        // exception bypasses this line.
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Upward motion after placement. It uses the same uncached pattern, keeps no field and has
        /// Model(false), like the other three travel profile properties.
        /// </summary>
        [DefaultValue(TravelProfileTypePlacementMoveUp.Standard)]
        [Documentation("Z axis movement profile of the upward motion, when placing a component on the board.")]
        [Model(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise")) {
                    // The Undefined fallback is what callers see if this read never reaches a
                    // successful channel call.
                    TravelProfileTypePlacementMoveUp returnValue = TravelProfileTypePlacementMoveUp.Undefined;
                    int retryCount = 0;
                    lock (this.LockObject) {
                        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Make sure the channel is alive.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    continue;
                                }
                                // Now it is ok to invoke the channel.
                                returnValue = (TravelProfileTypePlacementMoveUp)this.GetChannel().get_TravelProfileTypePlaceRaise_Int_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                            }
                            catch (SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                            }
                            catch (Exception exception) {
                                Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    // Returned after the lock has been released, so another thread may already
                    // have written a different value to the server.
                    return (returnValue);
                }
            }
            // Each assignment always goes to the server, opens a transaction, and commits once the
            // loop has exited without an exception.
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise")) {
                    using (var transactionScope = new TransactionScope(this.SessionInstance)) {
                        int retryCount = 0;
                        lock (this.LockObject) {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // Make sure the channel is alive.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Now it is ok to invoke the channel.
                                    this.GetChannel().set_TravelProfileTypePlaceRaise_Int_Long(this.OID_Long, (int)value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                                }
                                catch (SocketException socketException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                                }
                                catch (Exception exception) {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the travel profiles, this property is cached in _fieldRequiredPrecisionClass and
        /// carries Model(true), as the other cached properties here do. Undefined is its declared
        /// default.
        /// </summary>
        [DefaultValue(PrecisionClass.Undefined)]
        [Documentation("Determines if components of this shape need to be handled by a special process, due to accuracy and precision reasons.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public PrecisionClass RequiredPrecisionClass
        {
            get
            {
                // Reads the cached field without taking the lock or calling the server, so the
                // result is whatever the field currently holds, not a fresh server read.
                return (this._fieldRequiredPrecisionClass);
            }
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrecisionClass RequiredPrecisionClass")) {
                    // An equal value returns before any transaction, lock or channel call, so
                    // assigning the current value makes no server call and records nothing for
                    // rollback. The comparison itself runs outside LockObject.
                    if (this._fieldRequiredPrecisionClass.Equals(value) == true)
                        return;
                    // The transaction is opened only when the value really changes, after the
                    // equality check.
                    using (var transactionScope = new TransactionScope(this.SessionInstance)) {
                        int retryCount = 0;
                        lock (this.LockObject) {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // Make sure the channel is alive.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Now it is ok to invoke the channel.
                                    this.GetChannel().set_RequiredPrecisionClass_Int_Long(this.OID_Long, (int)value);
                                    // Runs only after the channel call has returned, and captures
                                    // the old field value because the field is overwritten on the
                                    // next line. Swapping the two lines would record the new value
                                    // as the rollback target.
                                    this.RollbackManager.Set(this._fieldRequiredPrecisionClass, PropertyId.ComponentShape_RequiredPrecisionClass, this);
                                    // The cache is updated only after the server has accepted the
                                    // value. A failed call, or one that never happens because
                                    // attempts ran out, leaves the field holding the old value.
                                    this._fieldRequiredPrecisionClass = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException) {
                                    // Nothing has been written to the cache or to RollbackManager
                                    // when this catch runs, so another attempt starts from the
                                    // same state.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                                }
                                catch (SocketException socketException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                                }
                                catch (Exception exception) {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.PrecisionClass RequiredPrecisionClass: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // By this point the cache and the rollback entry have already been updated
                        // inside the loop, unless the loop ended without a successful call.
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Cached like RequiredPrecisionClass. The setter passes the integer of the enum value
        /// unchanged, so no mapping of 180 or 270 degrees for older stations happens in this
        /// setter.
        /// </summary>
        [DefaultValue(Orientation90Degrees.Value0)]
        [Documentation("Specifies the orientation of the nozzle, when the component is picked. Default is 0 degrees. Station software version less than 60x only support 0 and 90 degrees. In case a component shape is downloaded to such a station, the values 180 and 270 degrees will be converted to 0 and 90 degrees.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Orientation90Degrees NozzleOrientation
        {
            get
            {
                // Returns the cached orientation with no lock and no channel call.
                return (this._fieldNozzleOrientation);
            }
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.Orientation90Degrees NozzleOrientation")) {
                    // Enum Equals compares the underlying values, so re-assigning Value0 to a
                    // shape already at Value0 returns here without contacting the server.
                    if (this._fieldNozzleOrientation.Equals(value) == true)
                        return;
                    using (var transactionScope = new TransactionScope(this.SessionInstance)) {
                        int retryCount = 0;
                        lock (this.LockObject) {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // Make sure the channel is alive.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Now it is ok to invoke the channel.
                                    this.GetChannel().set_NozzleOrientation_Int_Long(this.OID_Long, (int)value);
                                    // The PropertyId tells RollbackManager which property the
                                    // saved old value belongs to; each cached setter passes its
                                    // own id together with this object.
                                    this.RollbackManager.Set(this._fieldNozzleOrientation, PropertyId.ComponentShape_NozzleOrientation, this);
                                    // Written last inside the try, so an exception from the
                                    // channel call or from RollbackManager.Set leaves the cached
                                    // orientation unchanged.
                                    this._fieldNozzleOrientation = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                                }
                                catch (SocketException socketException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                                }
                                catch (Exception exception) {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.Orientation90Degrees NozzleOrientation: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Read-only collection property. There is no setter, so callers work with the returned
        /// ListProxy rather than replacing it, and the CollectionType attribute ties its items to
        /// the ExternalLink type and the ExternalLinkCollection_Token1 property id.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key), 1, (ObjectStereotype.Object), (PropertyId.ExternalLinkCollection_Token1))]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // Returns the field directly, with no lock, transaction or liveness check, unlike
                // the setters in this class.
                return (this._fieldExternalLinks);
            }
        }
        /// <summary>
        /// RangeValue declares -1000 to 1000 and DefaultValue declares 0. The setter sends whatever
        /// double it receives to the channel unchanged.
        /// </summary>
        [Documentation("Defines the distance, the component shape is to be compressed. This is used in order to place soft springs in the solder paste.")]
        [RangeValue((-1000), 1000)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CompressionDistance
        {
            get
            {
                // Returns the cached distance without any server round trip.
                return (this._fieldCompressionDistance);
            }
            set {
                using (new Log4NetRuntimeContextScope("set_double CompressionDistance")) {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning
                    // NaN twice, or -0.0 while the field holds 0.0, therefore returns here without
                    // a server call.
                    if (this._fieldCompressionDistance.Equals(value) == true)
                        return;
                    // Reached only for a value that differs from the cache, so every transaction
                    // opened here carries a real change.
                    using (var transactionScope = new TransactionScope(this.SessionInstance)) {
                        int retryCount = 0;
                        lock (this.LockObject) {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // Make sure the channel is alive.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false) {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Now it is ok to invoke the channel.
                                    this.GetChannel().set_CompressionDistance_Long(this.OID_Long, (double)value);
                                    // Follows the same order as the other cached setters: the old
                                    // value is saved for rollback after the server call and before
                                    // the field changes.
                                    this.RollbackManager.Set(this._fieldCompressionDistance, PropertyId.ComponentShape_CompressionDistance, this);
                                    // Updated only after both the channel call and the rollback
                                    // recording succeeded, so the cache never runs ahead of the
                                    // server.
                                    this._fieldCompressionDistance = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, this.SessionInstance);
                                }
                                catch (SocketException socketException) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                                }
                                catch (Exception exception) {
                                    Logger.DoLog("ComponentShape:double CompressionDistance: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commits the transaction opened for this change. If a non-communication
                        // exception was rethrown, the scope is disposed without this call.
                        transactionScope.Commit();
                    }
                }
            }
        }
    }
}
