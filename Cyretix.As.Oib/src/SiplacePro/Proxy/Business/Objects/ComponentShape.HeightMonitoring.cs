using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Utilities;
using Newtonsoft.Json;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// Defines a threshold value for the Z axis in [mm], which is used to verify the correct snap in of a component with board locks.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 100)]
        [DefaultValue(0.5)]
        [Documentation("Defines a threshold value for the Z axis in [mm], which is used to verify the correct snap in of a component with board locks.")]
        public Double SnapInCheckZThreshold
        {
            // Returns the cached value from the last successful set. Reading it makes no server
            // call.
            get
            {
                return _fieldSnapInCheckZThreshold;
            }
            set
            {
                // The log context names this setter, so messages from the retry helpers can be
                // traced back to it.
                using (new Log4NetRuntimeContextScope("set_double SnapInCheckZThreshold"))
                {
                    // Double.Equals treats two NaN values as equal, unlike ==. Setting NaN twice
                    // therefore returns early here. Any unchanged value skips the server call, the
                    // undo record and the transaction.
                    if (_fieldSnapInCheckZThreshold.Equals(value))
                    {
                        return;
                    }

                    // The transaction scope wraps the whole retry loop, so all attempts for one
                    // assignment belong to a single transaction.
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            // Retries are limited by the session setting. With
                            // MaxNumberOfRetryAttempts at 3 and every call failing, the body runs
                            // as often as the helpers let currentAttempts stay below 3.
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The reconnect path runs only when the service is down and no
                                    // initialization is already in progress. During initialization
                                    // the call is attempted directly instead of starting a second
                                    // check.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        // The loop is bounded only through currentAttempts, which
                                        // is passed by reference. Any counting must happen inside
                                        // ForceCheckAlive, because this branch does not change the
                                        // counter itself.
                                        continue;
                                    }

                                    // The server call comes before the undo record and the field
                                    // write. If it throws, neither happens, so the local field and
                                    // the rollback history still match the server.
                                    GetChannel().set_SnapInCheckZThreshold_Long(this.OID_Long, (Double)(value));

                                    // The old value is read before line 73 overwrites it, so an
                                    // undo restores what the server held before this change.
                                    // Swapping these two lines would record the new value as the
                                    // undo target.
                                    RollbackManager.Set(_fieldSnapInCheckZThreshold, PropertyId.ComponentShape_SnapInCheckZThreshold, this);

                                    // The field is updated only after the server accepted the
                                    // value. A failed call therefore leaves the getter returning
                                    // the last confirmed value.
                                    _fieldSnapInCheckZThreshold = value;

                                    // A successful round trip shows the channel works, so the
                                    // session is marked alive. This keeps the next setter from
                                    // taking the reconnect path at line 62.
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    // Connection faults are retried instead of rethrown. The
                                    // helper receives currentAttempts by reference, and the loop
                                    // condition at line 58 is the only thing that ends the
                                    // retries.
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    // Errors other than connection faults are not retried. They
                                    // are logged and rethrown as they are, and the rethrow skips
                                    // ts.Commit at line 96.
                                    Logger.DoLog("ComponentShape:double SnapInCheckZThreshold: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // The bare throw keeps the original stack trace. The using
                                    // block then disposes the transaction scope without a commit.
                                    throw;
                                }
                                // This is reached only after a successful call at line 69, because
                                // every failing path above leaves with continue or throw.
                                break;
                            }
                        }
                        // Commit is outside the lock, so LockObject is released before the
                        // transaction ends.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(-100, 100)]
        [DefaultValue(0.05)]
        [Documentation("Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement.")]
        public Double TouchlessPlacementZDistance
        {
            get
            {
                return _fieldTouchlessPlacementZDistance;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double TouchlessPlacementZDistance"))
                {
                    // An unchanged distance returns here, so no transaction is opened.
                    if (_fieldTouchlessPlacementZDistance.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the service is down outside initialization, the code
                                    // forces a liveness check and restarts the loop. The server
                                    // call is then only made on a later pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // The setter does not check the range from RangeValue(-100,
                                    // 100). The value reaches the server exactly as given,
                                    // including negative distances.
                                    GetChannel().set_TouchlessPlacementZDistance_Long(this.OID_Long, (Double)(value));

                                    // Rollback is recorded only once the server has taken the new
                                    // distance, so an undo never restores a value the server did
                                    // not hold.
                                    RollbackManager.Set(_fieldTouchlessPlacementZDistance, PropertyId.ComponentShape_TouchlessPlacementZDistance, this);

                                    // The field changes only after both the server call and the
                                    // rollback record have succeeded.
                                    _fieldTouchlessPlacementZDistance = value;

                                    // Success here clears any earlier dead-service state, so later
                                    // setters call the server directly.
                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // Communication faults repeat the loop. The attempt counter is
                                    // owned by the helper through ref.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    // Raw socket errors are handled the same way as WCF
                                    // communication faults.
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:double TouchlessPlacementZDistance: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // For other errors, the transaction is disposed uncommitted
                                    // when the exception leaves the using block.
                                    throw;
                                }
                                break;
                            }
                        }
                        // This is reached both after a successful break and when the loop
                        // condition ends the retries.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Special settings for the placement force.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(Business.Types.PlacementForceSetting.Standard)]
        [Documentation("Special settings for the placement force.")]
        public PlacementForceSetting PlacementForceSetting
        {
            get
            {
                return _fieldPlacementForceSetting;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PlacementForceSetting PlacementForceSetting"))
                {
                    // The cast to the enum type matches the field type, so Equals compares enum
                    // values instead of a boxed integer.
                    if (_fieldPlacementForceSetting.Equals((Business.Types.PlacementForceSetting)(value)))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The dead-service check runs on every pass, so a failure in
                                    // one pass is caught before the next server call.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // The enum travels as its numeric Int32 value. Renumbering
                                    // PlacementForceSetting members would change what the server
                                    // receives for the same name.
                                    GetChannel().set_PlacementForceSetting_Int_Long(this.OID_Long, (Int32)(value));

                                    // The rollback stores the enum value, not the Int32 sent to
                                    // the server.
                                    RollbackManager.Set(_fieldPlacementForceSetting, PropertyId.ComponentShape_PlacementForceSetting, this);

                                    // The field keeps the enum type, so the getter never has to
                                    // convert from the wire integer.
                                    _fieldPlacementForceSetting = value;

                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // The loop repeats after a communication fault. The helper
                                    // decides through the ref counter whether another pass
                                    // happens.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.PlacementForceSetting PlacementForceSetting: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // Rethrowing leaves both the field and the rollback history
                                    // unchanged.
                                    throw;
                                }
                                break;
                            }
                        }
                        // The commit happens after the lock is released.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Determines the force which is used to pickup components
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(Business.Types.PickupForceSetting.Standard)]
        [Documentation("Determines the force which is used to pickup components")]
        public PickupForceSetting PickupForceSetting
        {
            get
            {
                return _fieldPickupForceSetting;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PickupForceSetting PickupForceSetting"))
                {
                    // Equal enum values return early with no server traffic.
                    if (_fieldPickupForceSetting.Equals((Business.Types.PickupForceSetting)(value)))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // PickupForceSetting is sent as its underlying Int32. The
                                    // client and server enum numbering must stay in step.
                                    GetChannel().set_PickupForceSetting_Int_Long(this.OID_Long, (Int32)(value));

                                    // The previous enum value goes into the undo history before
                                    // the field is overwritten.
                                    RollbackManager.Set(_fieldPickupForceSetting, PropertyId.ComponentShape_PickupForceSetting, this);

                                    // The field is written only after the server confirmed the
                                    // value.
                                    _fieldPickupForceSetting = value;

                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // A communication fault repeats the loop. The attempt count
                                    // lives in currentAttempts, which the helper updates.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.PickupForceSetting PickupForceSetting: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // Non-communication errors end the setter without a commit.
                                    throw;
                                }
                                break;
                            }
                        }
                        // The transaction for this property change is completed here.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Threshold value which is used for the height checking in case a component is placed.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 100)]
        [DefaultValue(0.5)]
        [Documentation("Threshold value which is used for the height checking in case a component is placed.")]
        public Double PinInPasteComponentHeightCheckZThreshold
        {
            get
            {
                return _fieldPinInPasteComponentHeightCheckZThreshold;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PinInPasteComponentHeightCheckZThreshold"))
                {
                    // Equals keeps a repeated NaN from reaching the server, which == would not do.
                    if (_fieldPinInPasteComponentHeightCheckZThreshold.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // RangeValue(0, 100) is not enforced in this setter. Values
                                    // outside it still go to the server call.
                                    GetChannel().set_PinInPasteComponentHeightCheckZThreshold_Long(this.OID_Long, (Double)(value));

                                    // Recording the undo after the server call means a rejected
                                    // value leaves no rollback entry behind.
                                    RollbackManager.Set(_fieldPinInPasteComponentHeightCheckZThreshold, PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold, this);

                                    // The field is set last, so the getter only ever shows a
                                    // server-confirmed threshold.
                                    _fieldPinInPasteComponentHeightCheckZThreshold = value;

                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // A connection fault repeats the attempt. The loop condition
                                    // at line 364 bounds it.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:double PinInPasteComponentHeightCheckZThreshold: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // Unexpected errors propagate, and no commit takes place.
                                    throw;
                                }
                                break;
                            }
                        }
                        // This commits the single transaction that covers every attempt for this
                        // change.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Used in case the component has a fiducial on top or is to be used as fiducial after it has been placed.
        /// </summary>
        /// <value>
        /// An instance of <see cref="FiducialOnComponent"/> or null.
        /// </value>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [Documentation("Used in case the component has a fiducial on top or is to be used as fiducial after it has been placed.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]    
        public FiducialOnComponent FiducialOnTop
        {
            // There is no setter, so callers change the referenced object instead of replacing it.
            // This may return null.
            get
            {
                return _fieldFiducialOnTop;
            }
        }

        /// <summary>
        /// Switches on the chipping detection of the vision system.
        /// Can be used with Baredie, BGA, CCGA, Chip, Moulded and Non Standard.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Switches on the chipping detection of the vision system. Can be used with Baredie, BGA, CCGA, Chip, Moulded and Non Standard.")]
        public Boolean UseChippingDetection
        {
            get
            {
                return _fieldUseChippingDetection;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseChippingDetection"))
                {
                    // Boolean equality check. Toggling to the current state does nothing.
                    if (_fieldUseChippingDetection.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // The flag goes to the server first, so a failure leaves the
                                    // local state untouched.
                                    GetChannel().set_UseChippingDetection_Long(this.OID_Long, (Boolean)(value));

                                    // The old flag is recorded for undo before it is overwritten.
                                    RollbackManager.Set(_fieldUseChippingDetection, PropertyId.ComponentShape_UseChippingDetection, this);

                                    // The local flag follows the server only after a successful
                                    // call.
                                    _fieldUseChippingDetection = value;

                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // A communication fault repeats the loop under the shared
                                    // retry limit.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:bool UseChippingDetection: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // Rethrowing skips the commit below.
                                    throw;
                                }
                                break;
                            }
                        }
                        // This commits once the loop has ended.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Activates the monitoring of the ZHeight when a component is placed.
        /// Checks if the position of the Z-Axis is not below the nominal value including the given threshold
        /// (CustomZHeightMonitoringThreshold).
        /// Will be ignored at station software less than Version 713.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Activates the monitoring of the ZHeight when a component is placed. Checks if the position of the Z-Axis is not below the nominal value including the given threshold (CustomZHeightMonitoringThreshold).Will be ignored at station software less than Version 713.")]
        public Boolean UseCustomZHeightMonitoring
        {
            get
            {
                return _fieldUseCustomZHeightMonitoring;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseCustomZHeightMonitoring"))
                {
                    // An unchanged flag returns before any locking or server call.
                    if (_fieldUseCustomZHeightMonitoring.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // Only the flag is sent. CustomZHeightMonitoringThreshold is a
                                    // separate property with its own transaction, so setting both
                                    // takes two commits.
                                    GetChannel().set_UseCustomZHeightMonitoring_Long(this.OID_Long, (Boolean)(value));

                                    // This records the previous flag so the change can be undone.
                                    RollbackManager.Set(_fieldUseCustomZHeightMonitoring, PropertyId.ComponentShape_UseCustomZHeightMonitoring, this);

                                    // The field is updated after the server accepted the flag.
                                    _fieldUseCustomZHeightMonitoring = value;

                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // A communication fault leads to a retry through the helper's
                                    // counter.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:bool UseCustomZHeightMonitoring: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // Other exceptions escape without a commit.
                                    throw;
                                }
                                break;
                            }
                        }
                        // This commits the flag change.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Defines the tolerance in Z in [mm] from the nominal axis position by when the station
        /// will stop and require an inspection of the placed component by the user.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(1)]
        [Documentation("Defines the tolerance in Z in [mm] from the nominal axis position by when the station will stop and require an inspection of the placed component by the user.")]
        public Double CustomZHeightMonitoringThreshold
        {
            get
            {
                return _fieldCustomZHeightMonitoringThreshold;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double CustomZHeightMonitoringThreshold"))
                {
                    // Unchanged thresholds, including a repeated NaN, return here.
                    if (_fieldCustomZHeightMonitoringThreshold.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // No range is declared for this threshold and none is checked
                                    // here. The value is sent as given.
                                    GetChannel().set_CustomZHeightMonitoringThreshold_Long(this.OID_Long, (Double)(value));

                                    // The previous threshold goes to the undo history only after
                                    // the server call succeeds.
                                    RollbackManager.Set(_fieldCustomZHeightMonitoringThreshold, PropertyId.ComponentShape_CustomZHeightMonitoringThreshold, this);

                                    // The field is written last in the success path.
                                    _fieldCustomZHeightMonitoringThreshold = value;

                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // A communication fault repeats the loop.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:double CustomZHeightMonitoringThreshold: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // The exception propagates, and the transaction is left
                                    // uncommitted.
                                    throw;
                                }
                                break;
                            }
                        }
                        // This commits the threshold change.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Moment of inertia of the component shape relative to the Z-Axis used for the DP Axis drive controller. in [g*mm^2]
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 1000000)]
        [DefaultValue(0)]
        [Documentation("Moment of inertia of the component shape relative to the Z-Axis used for the DP Axis drive controller. in [g*mm^2]")]
        public Double CustomDpMomentOfInertia
        {
            get
            {
                return _fieldCustomDpMomentOfInertia;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double CustomDpMomentOfInertia"))
                {
                    // An unchanged inertia value returns early.
                    if (_fieldCustomDpMomentOfInertia.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // This value is sent whatever UseCustomDpMomentOfInertia is
                                    // set to. The two properties are stored independently.
                                    GetChannel().set_CustomDpMomentOfInertia_Long(this.OID_Long, (Double)(value));

                                    // This records the previous inertia for undo after the server
                                    // accepts the new one.
                                    RollbackManager.Set(_fieldCustomDpMomentOfInertia, PropertyId.ComponentShape_CustomDpMomentOfInertia, this);

                                    // The field holds the last confirmed inertia value.
                                    _fieldCustomDpMomentOfInertia = value;

                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // A communication fault leads to a retry under the session
                                    // limit.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:double CustomDpMomentOfInertia: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // Rethrowing leaves the field and the undo history unchanged.
                                    throw;
                                }
                                break;
                            }
                        }
                        // This commits the inertia change.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the moment of inertia should be calculated automatically
        /// (default) or entered by the user.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FaultMessage">When an error on the server occurs.</exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Determines whether the moment of inertia should be calculated automatically (default) or entered by the user.")]
        public Boolean UseCustomDpMomentOfInertia
        {
            get
            {
                return _fieldUseCustomDpMomentOfInertia;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseCustomDpMomentOfInertia"))
                {
                    // Setting the current flag state has no effect.
                    if (_fieldUseCustomDpMomentOfInertia.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 currentAttempts = 0;
                        // We need a lock here because we know that each server call can fail.
                        // In the case of a failure we have to restore the connection to the server.
                        // But if another call comes in at this time the reconnect will be instantiated again.
                        // To avoid a deadlock in this situation the lock must be obtained right now and not when used by the property Set-method.
                        lock (LockObject)
                        {
                            while (currentAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // => server died during reconnect
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempts);
                                        continue;
                                    }

                                    // Switching the flag does not send CustomDpMomentOfInertia.
                                    // That value is kept by its own setter.
                                    GetChannel().set_UseCustomDpMomentOfInertia_Long(this.OID_Long, (Boolean)(value));

                                    // The previous flag is recorded for undo.
                                    RollbackManager.Set(_fieldUseCustomDpMomentOfInertia, PropertyId.ComponentShape_UseCustomDpMomentOfInertia, this);

                                    // This updates the local flag after the server confirmed it.
                                    _fieldUseCustomDpMomentOfInertia = value;

                                    SessionInstance.IsServiceAlive = true;
                                }
                                catch (System.ServiceModel.CommunicationException eComm)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eComm, SessionInstance);
                                    // A communication fault repeats the loop.
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException eSocket)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempts, eSocket, SessionInstance);
                                    continue;
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:bool UseCustomDpMomentOfInertia: Got exception!",Logger.LogLevel.Error, e);
                                            
                                    // Other errors end the setter without committing.
                                    throw;
                                }
                                break;
                            }
                        }
                        // This commits the flag change.
                        ts.Commit();
                    }
                }
            }
        }
    }
}
