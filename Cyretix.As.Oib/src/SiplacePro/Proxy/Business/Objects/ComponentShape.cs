/*
 * Client-side proxy for one component shape held by a remote service; the object is identified by
 * OID_Long and reached through GetChannel. Each channel-backed property uses the same steps: take
 * LockObject, loop while attempts stay under the session's MaxNumberOfRetryAttempts, run a
 * liveness check instead of the call when the service is marked down and the session is not
 * initializing, and pass CommunicationException or SocketException to ReliableChannelHelper while
 * logging and rethrowing anything else. Setters run inside a TransactionScope on the session and
 * commit after the loop. Apart from UseStandardForcePlace, the shown channel setters skip
 * unchanged values against a cached field and record the old value with RollbackManager. The
 * obsolete feeder properties and Comment call no channel; they forward to DefaultReserveType or
 * Identity.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.ServiceModel.Configuration;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rtti;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services.Client;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Defines component footprint dimensions and other component physical attributes as well as equipment handling conditions.
    /// </summary>
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
         "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// Backing fields for the class's server properties. VerticalNozzle's accessors use theirs
        /// as a cache of the last value read or written, which its setter uses for the no-change
        /// check and for the rollback record.
        /// </summary>
        private bool _fieldVerticalNozzle;
        private DIPF _fieldDIPF;
        /// <summary>
        /// Maps each reserve type to a feeder offset; a dictionary keeps at most one offset per
        /// reserve type key.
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
        private IReserveType _fieldDefaultReserveType;
        private bool _fieldStopAfterPickupError;
        private bool _fieldDoInspection;
        private bool _fieldDoFaceDownRecognition;
        private double _fieldWeight;
        private double _fieldVacuumLeackage;
        /// <summary>
        /// Comments keyed by an integer, one string per key.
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
        private int _fieldLRUNumber;
        private IFeederType _fieldDefaultFeederType;
        private bool _fieldUsePinInPasteComponentHeightCheck;

        /// <summary>
        /// Gets or sets a value indicating whether component placement from a pick-and-place unit should use the standard force.  If true, the default force is used.
        /// </summary>
        /// <value>
        /// <c>true</c> if placement from this equipment should use the standard force (aka 'default'); otherwise, <c>false</c>.
        /// </value>
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        [Documentation("Legacy attribute to determine the Use Standard Force")]
        public bool UseStandardForcePlace
        {
            // Nothing is cached for this flag, so every get is a fresh remote call under the lock
            // and retry loop.
            get
            {
                // Stays false when the loop ends without a successful call, so a used-up retry
                // budget reads as false rather than throwing.
                bool _getValue = false;

                // Counts attempts for this read only. Nothing in the loop body increments it
                // directly; it moves toward the limit only through the ReliableChannelHelper calls
                // that take it by reference.
                int _attempts = 0;
                // The lock keeps this object's channel calls and retries from interleaving with
                // other accessors that lock the same object on another thread.
                lock (this.LockObject)
                {
                    // With a limit of zero or less the body never runs and the default false is
                    // returned with no remote call.
                    while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A service already marked down gets a liveness check instead of a
                            // call, but during initialization the call is tried anyway. Example:
                            // IsServiceAlive false with IsInitializing true goes straight to the
                            // channel call.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                // No value is read on this branch; the loop goes round again with
                                // whatever counter the helper leaves.
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                            }
                            else
                            {
                                // A call that returns normally happens once: the service is marked
                                // alive and break leaves the loop.
                                _getValue = this.GetChannel().get_UseStandardForcePlace_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures go to the helper with the counter; the loop
                            // then retries while attempts remain below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket failures get the same handling as communication failures.
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged with the property name and rethrown,
                            // which ends the loop at once and releases the lock as it leaves the
                            // block.
                            Logger.DoLog("ComponentShape:bool UseStandardForcePlace: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return _getValue;
            }

            set
            {
                // The scope wraps the whole remote write. If an exception escapes the loop, Commit
                // is skipped and the scope is only disposed by the using block.
                using (var _commitScope = new TransactionScope(this.SessionInstance))
                {
                    int _attempts = 0;
                    lock (this.LockObject)
                    {
                        // Same retry bound as the getter; a limit of zero skips the write but
                        // still reaches Commit below.
                        while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                                }
                                else
                                {
                                    // No equality check and no cache here, so every assignment is
                                    // sent to the server, even an unchanged value.
                                    this.GetChannel().set_UseStandardForcePlace_Long(this.OID_Long, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Failed writes are retried like failed reads, with the counter
                                // advanced by the helper.
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected failures are logged and rethrown, so Commit and
                                // BusinessRuleReload are both skipped.
                                Logger.DoLog("ComponentShape:bool UseStandardForcePlace: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Reached after a successful write and also after the loop runs out of
                    // attempts, since neither path throws.
                    _commitScope.Commit();
                }

                // Runs once per assignment, after the scope has been committed and disposed, and
                // only when the write loop did not throw.
                this.BusinessRuleReload();
            }
        }

        /// <summary>
        /// Gets or sets component comment.
        /// </summary>
        /// <value>
        /// The component comment.
        /// </value>
        public string Comment
        {
            // Null-conditional read, so a shape without an Identity yields null instead of
            // throwing.
            get { return this.Identity?.UserText; }
            // Writes straight to the Identity object; no channel call, transaction or retry loop
            // runs here.
            set { this.Identity.UserText = value; }
        }

        /// <summary>
        /// Gets or sets the default type of the feeder.
        /// </summary>
        /// <value>
        /// The type of the default feeder.
        /// </value>
        [Obsolete("Please use DefaultReserveType instead")]
        public IFeederType DefaultFeederTypeObject
        {
            // Forwards to DefaultFeederType, so reads and writes go through the reserve-type
            // conversion there.
            get { return this.DefaultFeederType; }
            set { this.DefaultFeederType = value; }
        }

        /// <summary>
        /// Gets or sets the default type of the reserve/feeder.
        /// </summary>
        /// <value>
        /// The type of the default reserve.
        /// </value>
        [Obsolete("Please use DefaultReserveType instead")]
        public IReserveType DefaultReserveTypeObject
        {
            // Pure alias of DefaultReserveType; reads and writes pass through unchanged.
            get { return this.DefaultReserveType; }
            set { this.DefaultReserveType = value; }
        }

        /// <summary>
        /// Gets or sets the default type of the feeder.
        /// </summary>
        /// <value>
        /// The type of the default feeder.
        /// </value>
        [Obsolete("Please use DefaultReserveType instead")]
        public IFeederType DefaultFeederType
        {
            // Converts the current default reserve type on each read. Example: when
            // DefaultReserveType is null, the result is null and ToFeederType is not called.
            get { return this.DefaultReserveType?.ToFeederType(); }
            set
            {
                // A null feeder type, or one whose conversion yields null, leaves
                // DefaultReserveType as it was, so this setter cannot clear the default.
                var _reserveType = value?.ToReserveType();
                if (_reserveType != null)
                {
                    this.DefaultReserveType = _reserveType;
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the default feeder short.
        /// </summary>
        /// <value>
        /// The name of the default feeder short.
        /// </value>
        [Obsolete("Use DefaultReserveType instead")]
        public string DefaultFeederShortName
        {
            // Yields the name only when the converted feeder type derives from NamedObjectBase;
            // with no default set, or another type, the result is null.
            get { return (this.DefaultFeederType as NamedObjectBase)?.Name; }
            set { }
        }

        /// <summary>
        /// Gets the tray feeder list short names.
        /// </summary>
        /// <value>
        /// The list of tray feeder short names
        /// </value>
        public ArrayList TrayFeederListShortName
        {
            get
            {
                // A new list is built on every read, so edits to the returned list do not reach
                // the session, and each read runs two identity queries.
                var _list = new ArrayList();
                // Names from the first query come first, then those from the second. Duplicates
                // across the two are kept, and no matches give an empty list.
                foreach (Identity _identity in this.SessionInstance.GetIdentities("TrayFeederType:*"))
                {
                    // The foreach casts each element to Identity, so an element of another type
                    // throws InvalidCastException.
                    _list.Add(_identity.Name);
                }

                foreach (Identity _identity in this.SessionInstance.GetIdentities("MatrixTrayFeederType:*"))
                {
                    _list.Add(_identity.Name);
                }

                return _list;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [vertical nozzle].
        /// </summary>
        /// <value><c>true</c> if [vertical nozzle]; otherwise, <c>false</c>.</value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("True indicates if a nozzle has a vertical (Y) orientation relative to a component's physical dimensions (for component pickup purposes).  Default: False.")]
        [Obsolete("ComponentShape.VerticalNozzle property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20)")]
        public bool VerticalNozzle
        {
            // Each get overwrites the cached field, first with false and then with the server
            // value, so the getter also refreshes what the setter compares against.
            get
            {
                // If every attempt fails, both the returned value and the cache end up false.
                _fieldVerticalNozzle = false;

                // Fresh counter for this read, advanced only by the helper calls below.
                int _attempts = 0;
                lock (this.LockObject)
                {
                    while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same liveness rule as the other accessors: skip the call while the
                            // service is marked down, unless the session is initializing.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                            }
                            else
                            {
                                // The channel result is cast to bool and stored in the cache
                                // before the service is marked alive.
                                _fieldVerticalNozzle = (bool)this.GetChannel().get_VerticalNozzle_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Retries follow a failed read; the cache keeps the false written at
                            // the start of the getter.
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Unexpected errors are logged and rethrown, leaving the cache at
                            // false.
                            Logger.DoLog("ComponentShape:bool VerticalNozzle: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return _fieldVerticalNozzle;
            }

            set
            {
                // Compares against the cached field, which holds the last value read or written
                // through this object, not a fresh server value. Example: after a get returned
                // true, setting true returns here with no transaction and no remote call.
                if (_fieldVerticalNozzle.Equals(value))
                {
                    return;
                }

                // Reached only for a changed value; the scope wraps the remote write and the
                // rollback record.
                using (var _commitScope = new TransactionScope(this.SessionInstance))
                {
                    int _attempts = 0;
                    lock (this.LockObject)
                    {
                        while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The liveness check takes the place of the write on this pass;
                                // the cache is untouched until a write succeeds.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                                }
                                else
                                {
                                    // The server is updated first, so the rollback record and
                                    // cache change only after the remote call returned.
                                    this.GetChannel().set_VerticalNozzle_Long(this.OID_Long, value);
                                    // The previous cached value goes to RollbackManager before the
                                    // field is overwritten; swapping this line with the next would
                                    // record the new value instead.
                                    this.RollbackManager.Set(_fieldVerticalNozzle, PropertyId.ComponentShape_VerticalNozzle, this);

                                    // A failed write never reaches this line, so the cache keeps
                                    // the old value and the next set of the same value is tried
                                    // again.
                                    _fieldVerticalNozzle = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication failures leave both the cache and the rollback
                                // record unchanged before the retry.
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged and rethrown; Commit below is skipped.
                                Logger.DoLog("ComponentShape:bool VerticalNozzle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Runs after success or after attempts run out; in the second case the cache
                    // still holds the old value.
                    _commitScope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets the travel profile type of the pickup lower.
        /// </summary>
        /// <value>
        /// The travel profile type of the pickup lower.
        /// </value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 99)]
        [DefaultValue(1)]
        [Documentation("Z axis movement profile for picking up a specific component." +
                       "Note:  While this feature was specifically introduced for 0201 components, all component shapes " +
                       "have configurable travel profiles in order introduce special handling capability.  In general, the " +
                       "faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the " +
                       "profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal.")]
        [Obsolete("ComponentShape.TravelProfilePickupLower property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePickupLower instead")]
        public int TravelProfilePickupLower
        {
            // Integer variant of the cached pattern used by VerticalNozzle; the getter refreshes
            // the cache and the setter skips values equal to it.
            get
            {
                // The fallback is 0 when no attempt succeeds, so a failed read cannot be told
                // apart from a stored 0.
                _fieldTravelProfilePickupLower = 0;

                // Per-read counter, advanced only through the helpers.
                int _attempts = 0;
                lock (this.LockObject)
                {
                    while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Liveness check while the service is marked down and the session is
                            // not initializing; otherwise the value is read.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                            }
                            else
                            {
                                // The channel result is cast to int and cached before the service
                                // is marked alive.
                                _fieldTravelProfilePickupLower = (int)this.GetChannel().get_TravelProfilePickupLower_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // The retry keeps the 0 fallback in the cache until a read succeeds.
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown, so the caller sees the exception and the cache
                            // holds 0.
                            Logger.DoLog("ComponentShape:int TravelProfilePickupLower: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return _fieldTravelProfilePickupLower;
            }

            set
            {
                // Example: after a get returned 1, setting 1 returns here at once, while setting 3
                // goes to the server. No range check runs in this setter; the value is passed on
                // as given.
                if (_fieldTravelProfilePickupLower.Equals(value))
                {
                    return;
                }

                // Only a changed value opens the scope.
                using (var _commitScope = new TransactionScope(this.SessionInstance))
                {
                    int _attempts = 0;
                    lock (this.LockObject)
                    {
                        while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness rule as the getter before any write is attempted.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                                }
                                else
                                {
                                    // Remote write first; the rollback record and cache follow
                                    // only when it returns.
                                    this.GetChannel().set_TravelProfilePickupLower_Long(this.OID_Long, value);
                                    // The old cached value is recorded before the next line
                                    // overwrites it.
                                    this.RollbackManager.Set(_fieldTravelProfilePickupLower, PropertyId.ComponentShape_TravelProfilePickupLower, this);
                                    // A write that threw never gets here, so the cache stays at
                                    // the previous value.
                                    _fieldTravelProfilePickupLower = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Failed writes are retried without touching the cache or the
                                // rollback record.
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged and rethrown; the transaction is not committed.
                                Logger.DoLog("ComponentShape:int TravelProfilePickupLower: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits after a successful write, or after the attempts ran out with the
                    // cache unchanged.
                    _commitScope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets the travel profile type of pickup raise.
        /// </summary>
        /// <value>
        /// The travel profile type of pickup raise.
        /// </value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 99)]
        [DefaultValue(2)]
        [Documentation("Z axis movement profile for picking up a specific component." +
                       "Note:  While this feature was specifically introduced for 0201 components, all component shapes " +
                       "have configurable travel profiles in order introduce special handling capability.  In general, the " +
                       "faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the " +
                       "profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal.")]
        [Obsolete("ComponentShape.TravelProfilePickupRaise property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePickupRaise instead")]
        public int TravelProfilePickupRaise
        {
            // Same cached integer pattern as TravelProfilePickupLower, with its own field and
            // channel calls.
            get
            {
                // A read where every attempt fails returns 0 and leaves 0 in the cache.
                _fieldTravelProfilePickupRaise = 0;

                int _attempts = 0;
                lock (this.LockObject)
                {
                    while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The liveness branch takes the place of the read while the service is
                            // marked down outside initialization.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                            }
                            else
                            {
                                // Cast to int and cached; the setter compares later assignments
                                // against this value.
                                _fieldTravelProfilePickupRaise = (int)this.GetChannel().get_TravelProfilePickupRaise_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Retry after a communication failure; the counter is advanced only by
                            // the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged with this property's name and rethrown.
                            Logger.DoLog("ComponentShape:int TravelProfilePickupRaise: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return _fieldTravelProfilePickupRaise;
            }

            set
            {
                // Example: after a get returned 2, setting 2 returns at once; setting 4 is
                // written. No range check is made here.
                if (_fieldTravelProfilePickupRaise.Equals(value))
                {
                    return;
                }

                using (var _commitScope = new TransactionScope(this.SessionInstance))
                {
                    int _attempts = 0;
                    lock (this.LockObject)
                    {
                        while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Liveness check before writing, under the same rule as the reads.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                                }
                                else
                                {
                                    // The server write comes first so a failure leaves local state
                                    // as it was.
                                    this.GetChannel().set_TravelProfilePickupRaise_Long(this.OID_Long, value);
                                    // Records the old cached value, not the new one, because the
                                    // field is still unchanged here.
                                    this.RollbackManager.Set(_fieldTravelProfilePickupRaise, PropertyId.ComponentShape_TravelProfilePickupRaise, this);
                                    // Cache updated only after the write and the rollback record
                                    // both succeeded.
                                    _fieldTravelProfilePickupRaise = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Failed writes retry with no local changes.
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged and rethrown; Commit is skipped.
                                Logger.DoLog("ComponentShape:int TravelProfilePickupRaise: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits after success or exhausted attempts.
                    _commitScope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets the travel profile type of the place lower.
        /// </summary>
        /// <value>
        /// The travel profile type of the place lower.
        /// </value>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 99)]
        [DefaultValue(5)]
        [Documentation("Z axis movement profile for placing a specific component." +
                       "Note:  While this feature was specifically introduced for 0201 components, all component shapes " +
                       "have configurable travel profiles in order introduce special handling capability. In general, the " +
                       "faster you pickup/place a component with travel profiles, the faster the your cycle time, unless the " +
                       "profile results in dropped components.  'Crawl' refers to moving at a slower rate than normal.")]
        [Obsolete("ComponentShape.TravelProfilePlaceLower property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePlaceLower instead")]
        public int TravelProfilePlaceLower
        {
            // Cached integer pattern again, for the place-lower travel profile.
            get
            {
                // Fallback 0 when no read attempt succeeds, and the cache is left at 0.
                _fieldTravelProfilePlaceLower = 0;

                int _attempts = 0;
                lock (this.LockObject)
                {
                    while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Liveness rule shared with the other accessors.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                            }
                            else
                            {
                                // Cast to int and cached for the setter's equality check.
                                _fieldTravelProfilePlaceLower = (int)this.GetChannel().get_TravelProfilePlaceLower_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Retries a failed read while attempts remain.
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown; the read ends with the cache at 0.
                            Logger.DoLog("ComponentShape:int TravelProfilePlaceLower: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                return _fieldTravelProfilePlaceLower;
            }

            set
            {
                // Example: after a get returned 5, setting 5 returns at once; setting 6 goes to
                // the server. Values are not range-checked here.
                if (_fieldTravelProfilePlaceLower.Equals(value))
                {
                    return;
                }

                using (var _commitScope = new TransactionScope(this.SessionInstance))
                {
                    int _attempts = 0;
                    lock (this.LockObject)
                    {
                        while (_attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Liveness check before writing.
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _attempts);
                                }
                                else
                                {
                                    // Remote write precedes the rollback record and cache update.
                                    this.GetChannel().set_TravelProfilePlaceLower_Long(this.OID_Long, value);
                                    // Old value is recorded while the field still holds it.
                                    this.RollbackManager.Set(_fieldTravelProfilePlaceLower, PropertyId.ComponentShape_TravelProfilePlaceLower, this);
                                    // Reached only after a successful write, so failures keep the
                                    // previous cache.
                                    _fieldTravelProfilePlaceLower = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Retry without local changes after a communication failure.
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref _attempts, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged and rethrown; no commit follows.
                                Logger.DoLog("ComponentShape:int TravelProfilePlaceLower: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits after success or after attempts run out, with the cache unchanged in
                    // the second case.
                    _commitScope.Commit();
                }
            }
        }
    }
}
