/*
 * Exposes a component shape as a proxy whose properties read and write values through a service
 * channel, addressed by the object's OID_Long. Each remote-backed accessor follows the same path:
 * it opens a logging context named after the property, takes LockObject, then loops while retries
 * is below SessionInstance.MaxNumberOfRetryAttempts, checking service liveness, calling the
 * channel and marking the session alive on success. Setters also wrap the loop in a
 * TransactionScope that is committed afterwards, and three of the four remote setters record the
 * previous cached value with RollbackManager once the remote write has gone through. The remaining
 * members work locally, deriving their values from Identity, DefaultReserveType or identity
 * lookups on the session.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Newtonsoft.Json;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Defines a shape in the component library.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// Backing fields that cache the last value this proxy read from or wrote to the server.
        /// Setters compare incoming values against these caches, so a field is only as fresh as the
        /// most recent get or set made through this instance.
        /// </summary>
        private bool _fieldVerticalNozzle;
        private DIPF _fieldDIPF;
        /// <summary>
        /// Reserve type objects mapped to feeder offsets, held in a DictionaryProxy rather than a
        /// plain dictionary.
        /// </summary>
        private DictionaryProxy<IReserveType, FeederOffset> _fieldReserveTypes;
        private NozzleCameraRel _fieldNozzleCameraRel;
        private int _fieldComponentsPerReel;
        private MTCAcceleration _fieldMTCAccel;
        private int _fieldPickupWaitingTime;
        private int _fieldPlaceWaitingTime;
        private PickupMode _fieldPickupMode;
        private double _fieldThickness;
        private double _fieldThicknessTolerance;
        private bool _fieldRejectFeeder;
        private DipHandlingInfo _fieldDipHandlingInfo;
        /// <summary>
        /// Cached default reserve type. DefaultFeederType and the other feeder-type members below
        /// are converted to and from this reserve-type form.
        /// </summary>
        private IReserveType _fieldDefaultReserveType;
        private bool _fieldStopAfterPickupError;
        private bool _fieldDoInspection;
        private bool _fieldDoFaceDownRecognition;
        private double _fieldWeight;
        private double _fieldVacuumLeackage;
        /// <summary>
        /// Comment strings keyed by an integer, held in a DictionaryProxy like the reserve types.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        private bool _fieldSuppressLimitCheck;
        private SpecialPlacementProcess _fieldSpecialPlacementProcess;
        private double _fieldCoplanarityTolerance;
        private bool _fieldDoNotReject3DCoplanarity;
        private double _fieldCustomMass;
        private bool _fieldUseCustomMassDefinition;
        private bool _fieldCheckColinearity;
        private bool _fieldCheckLeadLength;
        private bool _fieldCheckLeadWidth;
        private int _fieldPitch;
        private GlueHandlingInfo _fieldGlueHandlingInfo;
        private double _fieldCreepDistanceZ;
        private bool _fieldCheckForUprightPickedComponents;
        private PrecisionClass _fieldRequiredPrecisionClass;
        private Orientation90Degrees _fieldNozzleOrientation;
        /// <summary>
        /// List-valued fields use ListProxy, the list counterpart of the DictionaryProxy fields
        /// above.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private double _fieldCompressionDistance;
        private bool _fieldRequiresPin1Check;
        private double _fieldOffsetBarcodeFiducialX;
        private double _fieldOffsetBarcodeFiducialY;
        private FiducialType _fieldBarcodeFiducialType;
        private double _fieldBarcodeFiducialAngle;
        private bool _fieldEnableOddShapedHandling;
        private bool _fieldCheckBoardLockSnapIn;
        private FiducialOnComponent _fieldFiducialOnTop;
        private bool _fieldUseChippingDetection;
        private bool _fieldUseCustomZHeightMonitoring;
        private double _fieldCustomDpMomentOfInertia;
        private bool _fieldUseCustomDpMomentOfInertia;
        private ListProxy<PlacementProcessParameters> _fieldAlternativePlacementProcessParameters;
        private int _fieldLRUNumber;
        private IFeederType _fieldDefaultFeederType;
        private bool _fieldUsePinInPasteComponentHeightCheck;

        /// <summary>
        /// True indicates if a nozzle has a vertical (Y) orientation relative to a component's physical dimensions (for component pickup purposes).  Default: False.
        /// </summary>
        [System.ComponentModel.DefaultValue(false), Documentation("True indicates if a nozzle has a vertical (Y) orientation relative to a component's physical dimensions (for component pickup purposes).  Default: False."), Model(true), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive), Obsolete("ComponentShape.VerticalNozzle property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20)")]

        public bool VerticalNozzle
        {
            // Reads the flag from the server on every call rather than trusting the cache, and
            // stores the result in the backing field so the setter can compare against it.
            get
            {
                // The scope tags log output produced during this read with the property name.
                // Disposing it at the end of the using block ends that context.
                using (new Log4NetRuntimeContextScope("VerticalNozzle"))
                {
                    // The cache is reset before any remote call. If the loop ends without a
                    // successful read, for example because retries reaches the limit, this false
                    // value is what the getter returns, not a stale earlier value.
                    _fieldVerticalNozzle = false;

                    // Attempt counter shared by reference with the helper calls below. Only those
                    // helpers change it, so the loop ends only through break, a rethrow, or the
                    // helpers raising retries to MaxNumberOfRetryAttempts.
                    int retries = 0;

                    // Holding LockObject for the whole retry loop stops other code that locks the
                    // same object from interleaving channel calls or cache updates with this read.
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
#pragma warning disable 168
                            try
                            {
                                // When the session is known to be down and is not in its
                                // initialization phase, the channel is not called. The liveness
                                // check runs instead, and the loop restarts so the limit on
                                // retries is tested again.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    // Skips the channel call for this pass. Whether the next pass
                                    // proceeds depends on what ForceCheckAlive left in
                                    // IsServiceAlive and retries.
                                    continue;
                                }
                                // The remote getter is addressed by the object's OID_Long. Only
                                // this call's result reaches the cache, and only if it returns
                                // without throwing.
                                _fieldVerticalNozzle = GetChannel().get_VerticalNozzle_Long(OID_Long);
                                // A successful call proves the service is reachable, so the
                                // session flag is set. Later accessors then skip the liveness
                                // check.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the retry loop after the first successful read, so each
                                // property read makes exactly one successful remote call.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication failures are passed to the helper with the current
                                // retries count and the session, and the loop goes round again.
                                // Any limit on these retries comes from how the helper updates
                                // retries.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket failures are handled the same way as service
                                // communication failures, so both count against the same retry
                                // budget.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with the property signature and
                                // rethrown unchanged. It leaves the lock and the logging scope
                                // through their using and lock blocks, with no further attempts.
                                Logger.DoLog(
                                    "ComponentShape:bool VerticalNozzle: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
#pragma warning restore 168
                        }
                    }

                    // Returns whatever the loop stored: the server value after a successful read,
                    // otherwise the false set before the loop.
                    return _fieldVerticalNozzle;
                }
            }
            // Writes go to the server first. The cache changes only after the remote call
            // succeeds, inside a transaction that is committed once the loop finishes without an
            // exception.
            set
            {
                // Compares against the cached value, not a fresh server read. Assigning true when
                // the last known value is true returns at once, with no transaction, no remote
                // call and no rollback entry.
                if (_fieldVerticalNozzle.Equals(value))
                    return;

                using (new Log4NetRuntimeContextScope("VerticalNozzle"))
                {
                    // Opens a transaction on the session around the write. If an exception escapes
                    // the loop, Commit below is never reached and the scope is only disposed.
                    using (var lTransactionScope = new TransactionScope(SessionInstance))
                    {
                        // Retry counter for this write, started at zero and changed only through
                        // the helper calls.
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
#pragma warning disable 168
                                try
                                {
                                    // Same liveness gate as the getter. While the service is down
                                    // and the session is not initializing, no write is attempted
                                    // on that pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    // The remote write happens before RollbackManager.Set and the
                                    // cache update. If it throws, neither of those runs, so the
                                    // cache and rollback history still match the server's last
                                    // confirmed state.
                                    GetChannel().set_VerticalNozzle_Long(OID_Long, value);
                                    // Records the old cached value under this property's id before
                                    // it is overwritten, so the rollback mechanism can restore it.
                                    // Moving this after the next line would record the new value
                                    // instead.
                                    RollbackManager.Set(_fieldVerticalNozzle, PropertyId.ComponentShape_VerticalNozzle, this);
                                    // The cache takes the new value only after the server has
                                    // accepted it and the old value has been recorded.
                                    _fieldVerticalNozzle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    // A communication failure at this point happened before the
                                    // cache and rollback updates, so retrying the whole write does
                                    // not record the old value twice.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    // Unexpected errors are logged and rethrown. The transaction
                                    // scope is then disposed without Commit.
                                    Logger.DoLog(
                                        "ComponentShape:bool VerticalNozzle: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
#pragma warning restore 168
                            }
                        }

                        // Reached whenever the loop ends without an exception escaping, whether
                        // through a successful break or by retries reaching the limit.
                        lTransactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Z axis movement profile for picking up a specific component.Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal.
        /// </summary>
        [RangeValue(0, 99), Documentation("Z axis movement profile for picking up a specific component.Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal."), Model(true), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive), Obsolete("ComponentShape.TravelProfilePickupLower property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePickupLower instead"), DefaultValue(1)]
        
        public int TravelProfilePickupLower
        {
            // Follows the same read path as VerticalNozzle, but with an integer cache that is
            // reset to 0.
            get
            {
                using (new Log4NetRuntimeContextScope("TravelProfilePickupLower"))
                {
                    // With no successful read, the getter returns this 0, which differs from the
                    // DefaultValue of 1 declared on the property.
                    _fieldTravelProfilePickupLower = 0;

                    int retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
#pragma warning disable 168
                            try
                            {
                                // Liveness gate: no channel call is made while the session is
                                // marked down and is not initializing.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The remote integer is stored as is. The RangeValue(0, 99)
                                // attribute on the property is not checked here.
                                _fieldTravelProfilePickupLower = GetChannel().get_TravelProfilePickupLower_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "ComponentShape:int TravelProfilePickupLower: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
#pragma warning restore 168
                        }
                    }

                    // Returns the server value or the 0 fallback.
                    return _fieldTravelProfilePickupLower;
                }
            }
            set
            {
                // Equality is checked against the integer cache. If the cache holds 1 and 1 is
                // assigned, nothing is sent to the server.
                if (_fieldTravelProfilePickupLower.Equals(value))
                    return;

                using (new Log4NetRuntimeContextScope("TravelProfilePickupLower"))
                {
                    // Transaction around the write, committed only after the loop ends without an
                    // exception.
                    using (var lTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
#pragma warning disable 168
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    // The value is sent without any check against the declared
                                    // range of 0 to 99. Any bounds are left to the server.
                                    GetChannel().set_TravelProfilePickupLower_Long(OID_Long, value);
                                    // Stores the prior cached integer for rollback before the
                                    // cache is overwritten.
                                    RollbackManager.Set(_fieldTravelProfilePickupLower, PropertyId.ComponentShape_TravelProfilePickupLower, this);
                                    // Updated only after both the server write and the rollback
                                    // record have succeeded.
                                    _fieldTravelProfilePickupLower = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    // Non-communication errors stop the write at once. The cache
                                    // and rollback history keep their earlier state.
                                    Logger.DoLog(
                                        "ComponentShape:int TravelProfilePickupLower: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
#pragma warning restore 168
                            }
                        }

                        // Commits the write to this property inside the session transaction.
                        lTransactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Z axis movement profile for picking up a specific component.Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal.
        /// </summary>
        [RangeValue(0, 99), Documentation("Z axis movement profile for picking up a specific component.Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal."), Model(true), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive), Obsolete("ComponentShape.TravelProfilePickupRaise property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePickupRaise instead"), DefaultValue(2)]

        public int TravelProfilePickupRaise
        {
            // Read path for the pickup raise profile, with the same shape as the other integer
            // getters.
            get
            {
                using (new Log4NetRuntimeContextScope("TravelProfilePickupRaise"))
                {
                    // The fallback is 0, not the declared default of 2, when no read succeeds.
                    _fieldTravelProfilePickupRaise = 0;

                    int retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
#pragma warning disable 168
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // Reads the raise profile from the server for this object's id and
                                // caches it.
                                _fieldTravelProfilePickupRaise = GetChannel().get_TravelProfilePickupRaise_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "ComponentShape:int TravelProfilePickupRaise: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
#pragma warning restore 168
                        }
                    }

                    // Returns the cached server value, or 0 if no read succeeded.
                    return _fieldTravelProfilePickupRaise;
                }
            }
            set
            {
                // Returns early when the value matches the cache, which avoids a transaction and a
                // rollback entry for a no-op assignment.
                if (_fieldTravelProfilePickupRaise.Equals(value))
                    return;

                using (new Log4NetRuntimeContextScope("TravelProfilePickupRaise"))
                {
                    using (var lTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
#pragma warning disable 168
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    // Server write first, then the rollback record, then the
                                    // cache: the same order as the other rollback-tracked setters.
                                    GetChannel().set_TravelProfilePickupRaise_Long(OID_Long, value);
                                    // Registers the old raise profile value under its own property
                                    // id so rollback can restore it separately from the pickup
                                    // lower profile.
                                    RollbackManager.Set(_fieldTravelProfilePickupRaise, PropertyId.ComponentShape_TravelProfilePickupRaise, this);
                                    _fieldTravelProfilePickupRaise = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "ComponentShape:int TravelProfilePickupRaise: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
#pragma warning restore 168
                            }
                        }

                        // Commit runs after the loop ends without an exception.
                        lTransactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Z axis movement profile for placing a specific component.Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable travel profiles in order introduce special handling capability. In general, the faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal.
        /// </summary>
        [RangeValue(0, 99), Documentation("Z axis movement profile for placing a specific component.Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable travel profiles in order introduce special handling capability. In general, the faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal."), Model(true), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive), Obsolete("ComponentShape.TravelProfilePlaceLower property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePlaceLower instead"), DefaultValue(5)]

        public int TravelProfilePlaceLower
        {
            // Read path for the place lower profile. It mirrors the pickup profiles, and its
            // fallback is 0 against a declared default of 5.
            get
            {
                using (new Log4NetRuntimeContextScope("TravelProfilePlaceLower"))
                {
                    // Reset before the loop so a failed read cannot return an earlier value.
                    _fieldTravelProfilePlaceLower = 0;

                    int retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
#pragma warning disable 168
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // A single successful channel read fills the cache and ends the
                                // loop.
                                _fieldTravelProfilePlaceLower = GetChannel().get_TravelProfilePlaceLower_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "ComponentShape:int TravelProfilePlaceLower: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
#pragma warning restore 168
                        }
                    }

                    // Returns the server value or the 0 fallback.
                    return _fieldTravelProfilePlaceLower;
                }
            }
            set
            {
                // Skips all remote work when the value matches the last known value.
                if (_fieldTravelProfilePlaceLower.Equals(value))
                    return;

                using (new Log4NetRuntimeContextScope("TravelProfilePlaceLower"))
                {
                    using (var lTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
#pragma warning disable 168
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    // Sends the new place lower profile to the server for this
                                    // object's id.
                                    GetChannel().set_TravelProfilePlaceLower_Long(OID_Long, value);
                                    // The old value is recorded for rollback only after the server
                                    // has accepted the change.
                                    RollbackManager.Set(_fieldTravelProfilePlaceLower, PropertyId.ComponentShape_TravelProfilePlaceLower, this);
                                    _fieldTravelProfilePlaceLower = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "ComponentShape:int TravelProfilePlaceLower: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
#pragma warning restore 168
                            }
                        }

                        // Commit runs after the write loop ends without an exception.
                        lTransactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Unlike the properties above, this one has no backing field. Every get and set goes
        /// straight to the server, and its DefaultValue of true differs from the false fallback the
        /// getter uses.
        /// </summary>
        [DefaultValue(true)]
        [Documentation("Legacy attribute to determine the Use Standard Force")]
        [Model(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UseStandardForcePlace
        {
            get
            {
                // Opens a logging context named after the property for this read.
                using (new Log4NetRuntimeContextScope("UseStandardForcePlace"))
                {
                    // A local variable takes the place of a cached field. If no read succeeds,
                    // false is returned.
                    var getter = false;

                    int retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
#pragma warning disable 168
                            try
                            {
                                // Liveness gate, the same as in the other accessors.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The server value goes only into the local variable, so nothing
                                // on the object records what was last read.
                                getter = GetChannel().get_UseStandardForcePlace_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "ComponentShape:bool UseStandardForcePlace: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
#pragma warning restore 168
                        }
                    }

                    // Returns the server value, or false if no read succeeded.
                    return getter;
                }
            }
            // There is no equality check here. Every assignment opens a transaction and calls the
            // server, even when the value is unchanged.
            set
            {
                using (new Log4NetRuntimeContextScope("UseStandardForcePlace"))
                {
                    // Transaction around the write, disposed without Commit if an exception
                    // escapes.
                    using (var lTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
#pragma warning disable 168
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    // There is no RollbackManager.Set call and no cache update, so
                                    // this write leaves no rollback entry in this proxy.
                                    GetChannel().set_UseStandardForcePlace_Long(OID_Long, value);
                                    // Marks the service alive after the server accepted the write.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    // Unexpected errors are logged and rethrown, which skips both
                                    // Commit and BusinessRuleReload.
                                    Logger.DoLog(
                                        "ComponentShape:bool UseStandardForcePlace: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
#pragma warning restore 168
                            }
                        }

                        // Commits before business rules are reloaded.
                        lTransactionScope.Commit();
                    }

                    // Runs only after the transaction scope has been committed and disposed, so
                    // the reload sees the finished write. An exception in the loop skips it.
                    BusinessRuleReload();
                }

            }
        }

        /// <summary>
        /// User defined comment to describe the component shape.
        /// </summary>
        public string Comment
        {
            // Taken from the Identity object's UserText, not from a field of this class.
            get
            {
                // The null-conditional returns null when Identity is null instead of throwing.
                return Identity?.UserText;
            }
            // The assignment writes through to Identity.UserText directly.
            set { this.Identity.UserText = value; }
        }

        /// <summary>
        /// Alias that delegates in both directions to DefaultFeederType, so it follows the same
        /// conversion rules.
        /// </summary>
        [Obsolete("Please use DefaultReserveType instead")]
        public IFeederType DefaultFeederTypeObject
        {
            // Returns whatever DefaultFeederType derives from DefaultReserveType.
            get { return DefaultFeederType; }
            set { DefaultFeederType = value; }
        }

        /// <summary>
        /// Alias for DefaultReserveType. It adds no conversion.
        /// </summary>
        [Obsolete("Please use DefaultReserveType instead")]
        public IReserveType DefaultReserveTypeObject
        {
            // Reads and writes pass straight through to DefaultReserveType.
            get { return DefaultReserveType; }
            set { DefaultReserveType = value; }
        }

        /// <summary>
        /// Presents DefaultReserveType as a feeder type by converting in both directions. No
        /// feeder-type value is stored here.
        /// </summary>
        [Obsolete("Please use DefaultReserveType instead")]
        public IFeederType DefaultFeederType
        {
            get
            {
                // Null when no default reserve type is set. Otherwise the result of the reserve
                // type's ToFeederType conversion.
                return DefaultReserveType?.ToFeederType();
            }
            set
            {
                // A null feeder type gives a null reserve type without calling ToReserveType.
                IReserveType reserveType = value != null ? value.ToReserveType() : null;
                // Null never clears the default. Assigning null, or a feeder type whose conversion
                // yields null, leaves DefaultReserveType as it was.
                if (reserveType != null)
                    DefaultReserveType = reserveType;
            }
        }

        /// <summary>
        /// Derived read-only name of the default feeder type.
        /// </summary>
        [Obsolete("Use DefaultReserveType instead")]
        public string DefaultFeederShortName
        {
            get
            {
                // Null when there is no default feeder type, or when the converted object does not
                // derive from NamedObjectBase.
                return (DefaultFeederType as NamedObjectBase)?.Name;
            }
            // The setter discards the assigned value, so writes to this property have no effect.
            set { }
        }

        /// <summary>
        /// Builds a new untyped list on every access. Changing the returned list does not affect
        /// the session.
        /// </summary>
        public ArrayList TrayFeederListShortName
        {
            get
            {
                // A fresh list per call. It is empty when the session reports no matching
                // identities.
                ArrayList names = new ArrayList();
                // Looks up identities with the pattern shown and adds their names first.
                foreach (Identity identity in SessionInstance.GetIdentities("TrayFeederType:*"))
                {
                    names.Add(identity.Name);
                }
                // Names from the second pattern are appended after the first group. Duplicates are
                // kept, and names are not sorted.
                foreach (Identity identity in SessionInstance.GetIdentities("MatrixTrayFeederType:*"))
                {
                    names.Add(identity.Name);
                }
                // Returns the tray names followed by the matrix tray names, in the order the
                // session produced them.
                return names;
            }
        }
    }
}
