/*
 * Declares some of ComponentShape's primitive properties, each mirroring a value kept on a server
 * object that is reached through GetChannel() and identified by OID_Long. Four properties keep a
 * local field. Reads return that field directly. Writes skip equal values, send the new value to
 * the server, record the old value with RollbackManager and then update the field, all inside a
 * TransactionScope on SessionInstance. The other five keep no local copy and call the server on
 * every read and write. Each server call runs under LockObject in a retry loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts. Communication and socket failures go to
 * ReliableChannelHelper, and any other failure is logged and rethrown.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.InstanceManagement;
using Cyretix.As.Oib.SiplacePro.Proxy.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// A ComponentShape describes a unique shape of a component (e.g. TrayComponent shape, tape and reel, stick, AdvancedFeeder)
    /// </summary>
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        #region primitive part

        /// <summary>
        /// Cached property: reads come from _fieldUseCustomZHeightMonitoring, and only the setter
        /// talks to the server, so the local field and the server value stay aligned only through
        /// this setter.
        /// </summary>
        [Documentation("Activates the monitoring of the ZHeight when a component is placed. Checks if the position of the Z-Axis is not below the nominal value including the given threshold (CustomZHeightMonitoringThreshold)." +
            "Will be ignored at station software less than Version 713.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomZHeightMonitoring
        {
            // The getter makes no server call and takes no lock, so it never blocks on LockObject
            // or on the network.
            get { return _fieldUseCustomZHeightMonitoring; }
            set
            {
                // An equal value returns before any transaction, lock or server call, so assigning
                // the current value adds no rollback entry and no traffic.
                if (_fieldUseCustomZHeightMonitoring.Equals(value)) return;
                // The scope is disposed by the using block. Commit is reached only when the loop
                // finishes without an exception escaping, so a rethrown error leaves the scope
                // uncommitted.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // retryCount is local to each assignment, so every set starts with a fresh
                    // retry budget regardless of earlier failures.
                    int retryCount = 0;
                    // The lock spans the whole retry loop, so the server write, the rollback
                    // record and the field update are not interleaved with any other code on this
                    // object that also locks LockObject.
                    lock (LockObject)
                    {
                        // The loop exits by break after success, by an exception escaping, or by
                        // retryCount reaching MaxNumberOfRetryAttempts. The helpers below receive
                        // retryCount by ref, so how the count grows is up to them. For example,
                        // with a limit of 3 and one increment per failure, the write is attempted
                        // at most three times.
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A session marked dead is not called directly, except during
                                // initialization, when this check is bypassed and the call goes
                                // straight to the channel.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // ForceCheckAlive gets the counter by ref, so its own attempts
                                    // can use up the same budget as failed writes.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    // continue jumps back to the loop condition, so a liveness
                                    // check that keeps failing ends the loop only through
                                    // retryCount.
                                    continue;
                                }
                                // The server write comes first. If it throws, the rollback record
                                // and the field below are untouched, so local state changes only
                                // after the server call returned.
                                GetChannel().set_UseCustomZHeightMonitoring_Long(OID_Long, value);
                                // The old field value must be read here, before the next line
                                // overwrites it. Swapping the two lines would record the new value
                                // as the value to roll back to.
                                RollbackManager.Set(_fieldUseCustomZHeightMonitoring, PropertyId.ComponentShape_UseCustomZHeightMonitoring, this);
                                _fieldUseCustomZHeightMonitoring = value;
                                // A successful call marks the session alive, so later calls on
                                // this session skip the ForceCheckAlive branch until something
                                // clears the flag.
                                SessionInstance.IsServiceAlive = true;
                                // Without this break the same value would be sent again on every
                                // pass until the retry limit.
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                // Channel-level failures go to the helper with the counter by
                                // reference. If it returns instead of throwing, the loop tries the
                                // write again.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                // Socket failures are handled exactly like communication failures,
                                // sharing the same counter.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception is logged with the property name and
                                // rethrown unchanged. This skips ts.Commit, and if the failure
                                // came after the server write, the server may already hold the new
                                // value.
                                Logger.DoLog("ComponentShape:bool UseCustomZHeightMonitoring: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit also runs when the loop ended because retryCount reached the limit
                    // without a successful write. In that case the field still holds its old value
                    // and no rollback entry was added.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Cached double property following the same set sequence as UseCustomZHeightMonitoring:
        /// compare, open scope, lock, write to server, record rollback, update field, commit.
        /// </summary>
        [Documentation("Defines the tolerance in Z in [mm] from the nominal axis position by when the station will stop and require an inspection of the placed component by the user.")]
        [Model(true)]
        [DefaultValue(1d)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CustomZHeightMonitoringThreshold
        {
            // Returns the last value stored by a successful set, with no server call.
            get { return _fieldCustomZHeightMonitoringThreshold; }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // NaN twice, or -0.0 over 0.0, returns here without a server call or rollback
                // entry.
                if (_fieldCustomZHeightMonitoringThreshold.Equals(value)) return;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        // Same bounded loop as the other setters. The limit is read again on each
                        // pass, so a change to MaxNumberOfRetryAttempts during the loop takes
                        // effect at once.
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The cast to double leaves the value unchanged, so the server
                                // receives exactly the number that will be stored in the field.
                                GetChannel().set_CustomZHeightMonitoringThreshold_Long(OID_Long, (double)value);
                                // The rollback entry is keyed by this property's own PropertyId
                                // and captures the value from before the change.
                                RollbackManager.Set(_fieldCustomZHeightMonitoringThreshold, PropertyId.ComponentShape_CustomZHeightMonitoringThreshold, this);
                                _fieldCustomZHeightMonitoringThreshold = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:double CustomZHeightMonitoringThreshold: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // As above, Commit follows any loop exit that did not throw, successful or
                    // not.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// The 0 to 1,000,000 range is declared only by RangeValue. This setter sends any double,
        /// including negatives or NaN, to the server without checking it.
        /// </summary>
        [RangeValue(0d, 1000000d)]
        [Documentation("Moment of inertia of the component shape relative to the Z-Axis used to parametrize the DP Axis drive controller. in [g*mm^2]")]
        [Model(true)]
        [DefaultValue(0d)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CustomDpMomentOfInertia
        {
            // Returns the cached value. The getter does not consult UseCustomDpMomentOfInertia to
            // decide which value applies.
            get { return _fieldCustomDpMomentOfInertia; }
            set
            {
                // Equality uses double.Equals, so for example 5.0 over 5.0 returns here, while 5.0
                // over 5.0000001 goes on to a full server write.
                if (_fieldCustomDpMomentOfInertia.Equals(value)) return;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The server call is made with OID_Long, so the write reaches the
                                // server object this instance stands for, not a shared setting.
                                GetChannel().set_CustomDpMomentOfInertia_Long(OID_Long, (double)value);
                                // Recorded only after the server accepted the value, so the
                                // rollback list never holds an entry for a write that failed on
                                // the channel.
                                RollbackManager.Set(_fieldCustomDpMomentOfInertia, PropertyId.ComponentShape_CustomDpMomentOfInertia, this);
                                _fieldCustomDpMomentOfInertia = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:double CustomDpMomentOfInertia: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit follows the lock release, so the transaction completes outside
                    // LockObject.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Stored separately from CustomDpMomentOfInertia. Setting either one leaves the other
        /// untouched, and each gets its own rollback entry.
        /// </summary>
        [Documentation("Determines whether the moment of inertia should be calculated automatically (default) or entered by the user.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomDpMomentOfInertia
        {
            // Returns the cached flag without a server call.
            get { return _fieldUseCustomDpMomentOfInertia; }
            set
            {
                // An assignment of the same flag value returns at once, before any transaction is
                // opened.
                if (_fieldUseCustomDpMomentOfInertia.Equals(value)) return;
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The flag goes to the server before any local change, matching
                                // the order of the other cached setters.
                                GetChannel().set_UseCustomDpMomentOfInertia_Long(OID_Long, value);
                                // The previous flag is captured before the assignment below
                                // overwrites it.
                                RollbackManager.Set(_fieldUseCustomDpMomentOfInertia, PropertyId.ComponentShape_UseCustomDpMomentOfInertia, this);
                                _fieldUseCustomDpMomentOfInertia = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool UseCustomDpMomentOfInertia: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Uncached property with no backing field. Every read and every write is a server round
        /// trip under LockObject, and nothing is recorded with RollbackManager.
        /// </summary>
        [Documentation("Determines if the component shape should be picked up with low force.")]
        [Model(false)]
        [DefaultValue(false)]
        public bool PickupWithLowForce
        {
            get
            {
                // false is returned when SessionInstance is null, and also when the loop ends
                // without a successful call, so a read failure looks the same as a false value.
                var ret = default(bool);
                int retryCount = 0;
                // Only the getter guards against a null session. The setter below reads
                // SessionInstance.MaxNumberOfRetryAttempts without this check.
                if (SessionInstance != null)
                {
                    // Reads take the same lock as writes, so a read waits for any write in
                    // progress on this object.
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The value comes fresh from the server on each read, so two reads
                                // can differ if the server value changes between them.
                                ret = GetChannel().get_PickupWithLowForce_Long(OID_Long);
                                // A successful read also marks the session alive, so reads and
                                // writes both restore the flag.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Non-communication failures in the getter are logged and
                                // rethrown, so ret is not returned in that case.
                                Logger.DoLog("ComponentShape:bool PickupWithLowForce: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return ret;
            }
            set
            {
                // There is no equality check, so assigning the current value still opens a scope
                // and makes a server call.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // Unlike the cached setters, no rollback entry is recorded and no
                                // local field is updated. The server alone holds the value.
                                GetChannel().set_PickupWithLowForce_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool PickupWithLowForce: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the loop even when no write succeeded, as in the cached
                    // setters.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Same uncached pattern as PickupWithLowForce, without Documentation or DefaultValue
        /// attributes, so those attributes supply nothing for this property.
        /// </summary>
        [Model(false)]
        public bool IsVacuumCheck
        {
            get
            {
                // Starts as false, which is also what callers see if no session exists or every
                // attempt failed.
                var ret = default(bool);
                int retryCount = 0;
                // With no session, the method returns false without taking the lock.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The flag is read directly from the server object for OID_Long on
                                // every access.
                                ret = GetChannel().get_IsVacuumCheck_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool IsVacuumCheck: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return ret;
            }
            set
            {
                // The setter needs a non-null SessionInstance, because the loop condition reads it
                // before any call.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The value is written straight to the server with no local copy
                                // or rollback entry.
                                GetChannel().set_IsVacuumCheck_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool IsVacuumCheck: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// A server value separate from IsVacuumCheck. Nothing here keeps the two flags consistent
        /// with each other.
        /// </summary>
        [Model(false)]
        public bool IsVacuumCheckOverPosition
        {
            get
            {
                var ret = default(bool);
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // Each read is a full locked server round trip, so reading this in
                                // a loop costs one call per iteration.
                                ret = GetChannel().get_IsVacuumCheckOverPosition_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool IsVacuumCheckOverPosition: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return ret;
            }
            set
            {
                // Opens a transaction for a single server write, which is committed after the loop
                // whether or not the write succeeded.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // No local state changes, so a later read reflects whatever the
                                // server stored for this call.
                                GetChannel().set_IsVacuumCheckOverPosition_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool IsVacuumCheckOverPosition: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Another uncached server-backed flag, following the same read and write sequence as the
        /// properties above.
        /// </summary>
        [Model(false)]
        public bool IsAutoCorrection
        {
            get
            {
                // Defaults to false. A null session and a failed read both produce this value.
                var ret = default(bool);
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // Read from the server under LockObject, so it cannot interleave
                                // with a write to this property on the same object.
                                ret = GetChannel().get_IsAutoCorrection_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool IsAutoCorrection: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return ret;
            }
            set
            {
                // Every assignment, including an unchanged value, costs a transaction and at least
                // one server call.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // After this call succeeds, the session is marked alive and the
                                // loop exits.
                                GetChannel().set_IsAutoCorrection_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Logged and rethrown, so Commit below is skipped for this
                                // failure.
                                Logger.DoLog("ComponentShape:bool IsAutoCorrection: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Uncached server-backed flag, handled like the other Model(false) properties in this
        /// part.
        /// </summary>
        [Model(false)]
        public bool IsEnableCentering
        {
            get
            {
                // false doubles as the result for a missing session and for exhausted retries.
                var ret = default(bool);
                int retryCount = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The flag comes straight from the server, with no cache to
                                // invalidate.
                                ret = GetChannel().get_IsEnableCentering_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool IsEnableCentering: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return ret;
            }
            set
            {
                // The setter does not check SessionInstance for null, unlike the getter above.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // Written to the server only, with no rollback entry and no local
                                // field to update.
                                GetChannel().set_IsEnableCentering_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ComponentShape:bool IsEnableCentering: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit runs once the loop ends without an exception, which closes the
                    // transaction for this single write.
                    ts.Commit();
                }
            }
        }

        #endregion
    }
}
