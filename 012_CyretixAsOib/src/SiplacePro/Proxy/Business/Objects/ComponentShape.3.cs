/*
 * Exposes a group of component-shape settings as properties that mirror values held by a remote
 * service, each call keyed by this object's OID_Long. Cached properties return a private field,
 * and when given a changed value they send it through GetChannel inside a TransactionScope, record
 * the old value with RollbackManager, then update the field. The two Model(false) properties keep
 * no cache and read or write the service on every access. Every remote call runs in the same retry
 * loop, bounded by SessionInstance.MaxNumberOfRetryAttempts, which checks and sets the session's
 * IsServiceAlive flag and passes communication and socket failures to ReliableChannelHelper.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services.ServiceResponseReaders;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Enumerator;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// ComponentShape class
    /// </summary>
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
// Properties

        /// <summary>
        /// Enables the measurement function for odd shaped components in SIPLACE Vision. These functions require a separate license.
        /// </summary>
        [
        DefaultValue(false),
        PropertyStereoType(PropertyType.Primitive),
        Documentation(@"Enables the measurement function for odd shaped components in SIPLACE Vision. These functions require a separate license."),
        Model(true)
        ]
        public System.Boolean EnableOddShapedHandling
        {
            // Returns the cached field with no remote call, so a read costs nothing and cannot
            // fail even when the service is unreachable.
            get
            {
                return _fieldEnableOddShapedHandling;
            }
            // The setter keeps a fixed order: compare, open a transaction, retry the remote write,
            // record the rollback entry, update the cache, commit. The remote write comes first so
            // that a failing write leaves both the cache and the rollback record untouched.
            set
            {	
                value = (Boolean)value;	
                // Assigning the value already cached returns at once, with no transaction and no
                // remote call. For example, setting false while the field holds false does
                // nothing.
                if(_fieldEnableOddShapedHandling.Equals(value)) return;
                // The scope belongs to the session. It is committed only when the retry loop ends
                // normally; if an exception escapes the loop, the using block disposes it without
                // Commit being reached.
                using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    // The attempt counter is local to this one assignment and starts at zero each
                    // time, so failures in earlier calls do not shrink this write's budget.
                    Int32 numberOfTries = 0;
                    // numberOfTries changes only through the ref parameters of the
                    // ReliableChannelHelper calls, so those calls decide how many passes run. If
                    // MaxNumberOfRetryAttempts is zero or less, the body never runs, nothing is
                    // sent and the field keeps its value, yet Commit below is still reached.
                    while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session marks the service as down and is not initializing,
                            // this pass only asks the helper to probe the connection, and the
                            // write is tried again on a later pass. During initialization the
                            // write is attempted even if the service is not yet marked alive.
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The counter goes by reference, so the probe can use up attempts
                                // from this loop's budget.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            }
                            else
                            {
                                // The remote write takes the object id and the new flag. It runs
                                // before any local state changes, so if it throws, the field keeps
                                // its old value and nothing is recorded for rollback.
                                this.GetChannel().set_EnableOddShapedHandling_Long(OID_Long, (System.Boolean)value);
                                // Passes the still-unchanged previous value, tagged with this
                                // property's PropertyId, to the rollback manager. This must happen
                                // before the next line overwrites the field, or the old value
                                // would be lost.
                                RollbackManager.Set(_fieldEnableOddShapedHandling, PropertyId.ComponentShape_EnableOddShapedHandling, this);			
                                // The cache changes only after the service accepted the value,
                                // keeping the getter in step with the service.
                                _fieldEnableOddShapedHandling = value;
                                // A successful call shows the connection works, so the shared
                                // session flag is set and later calls through this session skip
                                // the alive probe.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop after the first success, so a changed value is
                                // sent exactly once when no error occurs.
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException commException)
                        {
                            // Communication failures go to the helper together with the counter by
                            // reference. The loop then tries again, and whether another pass runs
                            // depends on how the helper changed numberOfTries.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            // Socket failures are handled the same way as communication failures
                            // and draw on the same attempt budget.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                        }
                        catch(System.Exception exception)
                        {
                            // Any other exception is not retried. It is logged at error level with
                            // a label naming the class, the value type and the property.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"bool EnableOddShapedHandling" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            // The bare throw rethrows the same exception with its original stack
                            // trace. The scope is then disposed uncommitted and the field keeps
                            // its old value.
                            throw;
                        }
                    }
                    // Reached when the loop ends by break after a successful write, or when the
                    // attempt budget runs out; in the second case the cache still holds the old
                    // value.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Activates a check at the station for to verify that a component with board locks is snapped in correctly. Used in conjunction with SnapInCheckZThreshold.
        /// </summary>
        [
        DefaultValue(false),
        PropertyStereoType(PropertyType.Primitive),
        Documentation(@"Activates a check at the station for to verify that a component with board locks is snapped in correctly. Used in conjunction with SnapInCheckZThreshold."),
        Model(true)
        ]
        public System.Boolean CheckBoardLockSnapIn
        {
            get
            {
                return _fieldCheckBoardLockSnapIn;
            }
            // Same compare, write, record, update and commit order as EnableOddShapedHandling.
            // This flag and SnapInCheckZThreshold are sent to the service separately, each in its
            // own transaction with its own rollback entry.
            set
            {	
                value = (Boolean)value;	
                // An unchanged flag causes no remote traffic and no rollback entry.
                if(_fieldCheckBoardLockSnapIn.Equals(value)) return;
                using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    Int32 numberOfTries = 0;
                    while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            }
                            else
                            {
                                // Sent through its own channel operation; if this throws,
                                // _fieldCheckBoardLockSnapIn is left as it was.
                                this.GetChannel().set_CheckBoardLockSnapIn_Long(OID_Long, (System.Boolean)value);
                                // The rollback entry is keyed by
                                // PropertyId.ComponentShape_CheckBoardLockSnapIn and holds the
                                // previous flag.
                                RollbackManager.Set(_fieldCheckBoardLockSnapIn, PropertyId.ComponentShape_CheckBoardLockSnapIn, this);			
                                _fieldCheckBoardLockSnapIn = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                        }
                        catch(System.Exception exception)
                        {
                            // The log label names this property, so failures of the different
                            // setters can be told apart in the log.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"bool CheckBoardLockSnapIn" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Defines a threshold value for the Z axis in [mm], which is used to verify the correct snap in of a component with board locks.
        /// </summary>
        [
        RangeValue(0D, 100D),
        DefaultValue(0.5),
        PropertyStereoType(PropertyType.Primitive),
        Documentation(@"Defines a threshold value for the Z axis in [mm], which is used to verify the correct snap in of a component with board locks."),
        Model(true)
        ]
        public System.Double SnapInCheckZThreshold
        {
            get
            {
                return _fieldSnapInCheckZThreshold;
            }
            // RangeValue, DefaultValue and the other attributes are metadata on the property. The
            // setter body itself only compares against the cached value before sending the double
            // to the service.
            set
            {	
                value = (Double)value;	
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // NaN twice, or -0.0 over 0.0, returns here without a remote call. With the cache
                // at 0.5, assigning 0.5 returns at once, while assigning 0.6 goes on to the
                // service.
                if(_fieldSnapInCheckZThreshold.Equals(value)) return;
                using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    Int32 numberOfTries = 0;
                    while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            }
                            else
                            {
                                // The threshold is passed on as the same double, with no rounding
                                // or unit conversion on this side.
                                this.GetChannel().set_SnapInCheckZThreshold_Long(OID_Long, (System.Double)value);
                                // The previous threshold is recorded before the field is
                                // overwritten on the next line.
                                RollbackManager.Set(_fieldSnapInCheckZThreshold, PropertyId.ComponentShape_SnapInCheckZThreshold, this);			
                                _fieldSnapInCheckZThreshold = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                        }
                        catch(System.Exception exception)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"double SnapInCheckZThreshold" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement.
        /// </summary>
        [
        RangeValue(-100D, 100D),
        DefaultValue(0.05),
        PropertyStereoType(PropertyType.Primitive),
        Documentation(@"Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement."),
        Model(true)
        ]
        public System.Double TouchlessPlacementZDistance
        {
            // Unlike the two threshold properties, the declared range here includes negative
            // values, from -100 to 100, with a default of 0.05.
            get
            {
                return _fieldTouchlessPlacementZDistance;
            }
            set
            {	
                value = (Double)value;	
                // The same exact double comparison as above decides whether any remote call is
                // made.
                if(_fieldTouchlessPlacementZDistance.Equals(value)) return;
                using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    Int32 numberOfTries = 0;
                    while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            }
                            else
                            {
                                // Writes the distance; the cached value is replaced only after
                                // this call returns without an exception.
                                this.GetChannel().set_TouchlessPlacementZDistance_Long(OID_Long, (System.Double)value);
                                RollbackManager.Set(_fieldTouchlessPlacementZDistance, PropertyId.ComponentShape_TouchlessPlacementZDistance, this);			
                                _fieldTouchlessPlacementZDistance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                        }
                        catch(System.Exception exception)
                        {
                            // A non-communication failure is logged under this property's label
                            // and rethrown with the transaction left uncommitted.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"double TouchlessPlacementZDistance" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Special settings for the placement force.
        /// </summary>
        [
        DefaultValue(PlacementForceSetting.Standard),
        PropertyStereoType(PropertyType.Primitive),
        Documentation(@"Special settings for the placement force."),
        Model(true)
        ]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting PlacementForceSetting
        {
            get
            {
                return _fieldPlacementForceSetting;
            }
            set
            {	
                value = (PlacementForceSetting)value;	
                // Enum values compare by their underlying value, so assigning the current member
                // returns at once.
                if(_fieldPlacementForceSetting.Equals(value)) return;
                using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    Int32 numberOfTries = 0;
                    while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            }
                            else
                            {
                                // The service operation takes an integer, so the enum is sent as
                                // its underlying Int32 value. An integer that names no
                                // PlacementForceSetting member, cast into the enum by a caller, is
                                // sent unchanged.
                                this.GetChannel().set_PlacementForceSetting_Int_Long(OID_Long, (System.Int32)value);
                                // The rollback record holds the previous enum value, not the
                                // integer that was sent.
                                RollbackManager.Set(_fieldPlacementForceSetting, PropertyId.ComponentShape_PlacementForceSetting, this);			
                                _fieldPlacementForceSetting = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                        }
                        catch(System.Exception exception)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"ProxyBizTypes.PlacementForceSetting PlacementForceSetting" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines the force which is used to pickup components
        /// </summary>
        [
        DefaultValue(PickupForceSetting.Standard),
        PropertyStereoType(PropertyType.Primitive),
        Documentation(@"Determines the force which is used to pickup components"),
        Model(true)
        ]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting PickupForceSetting
        {
            get
            {
                return _fieldPickupForceSetting;
            }
            set
            {	
                value = (PickupForceSetting)value;	
                // As with PlacementForceSetting, an unchanged member causes no remote call.
                if(_fieldPickupForceSetting.Equals(value)) return;
                using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    Int32 numberOfTries = 0;
                    while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            }
                            else
                            {
                                // Same integer encoding as PlacementForceSetting, through this
                                // property's own channel operation.
                                this.GetChannel().set_PickupForceSetting_Int_Long(OID_Long, (System.Int32)value);
                                // The previous pickup force setting is recorded before the cache
                                // takes the new one.
                                RollbackManager.Set(_fieldPickupForceSetting, PropertyId.ComponentShape_PickupForceSetting, this);			
                                _fieldPickupForceSetting = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                        }
                        catch(System.Exception exception)
                        {
                            // Logged under this property's label; only communication and socket
                            // errors lead to another attempt.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"ProxyBizTypes.PickupForceSetting PickupForceSetting" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Threshold value which is used for the height checking in case a component is placed.
        /// </summary>
        [
        RangeValue(0D, 100D),
        DefaultValue(0.5),
        PropertyStereoType(PropertyType.Primitive),
        Documentation(@"Threshold value which is used for the height checking in case a component is placed."),
        Model(true)
        ]
        public System.Double PinInPasteComponentHeightCheckZThreshold
        {
            get
            {
                return _fieldPinInPasteComponentHeightCheckZThreshold;
            }
            set
            {	
                value = (Double)value;	
                // A threshold equal to the cached one, by Double.Equals, ends the setter here.
                if(_fieldPinInPasteComponentHeightCheckZThreshold.Equals(value)) return;
                using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    Int32 numberOfTries = 0;
                    while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            }
                            else
                            {
                                // Writes the height check threshold; the declared 0 to 100 range
                                // is carried by the attribute, and the value is sent as given.
                                this.GetChannel().set_PinInPasteComponentHeightCheckZThreshold_Long(OID_Long, (System.Double)value);
                                // Rollback entry under this property's PropertyId, holding the
                                // threshold from before this assignment.
                                RollbackManager.Set(_fieldPinInPasteComponentHeightCheckZThreshold, PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold, this);			
                                _fieldPinInPasteComponentHeightCheckZThreshold = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                        }
                        catch(System.Exception exception)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"double PinInPasteComponentHeightCheckZThreshold" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Used in case the component has a fiducial on top or is to be used as fiducial after it has been placed.
        /// </summary>
        [
        TypeConverter(typeof(ExpandableObjectConverter)),
        PropertyStereoType(PropertyType.Composite),
        Documentation(@"Used in case the component has a fiducial on top or is to be used as fiducial after it has been placed."),
        Model(true)
        ]
        public FiducialOnComponent FiducialOnTop
        {
            // Has only a getter, so _fieldFiducialOnTop cannot be reassigned through this
            // property. The ExpandableObjectConverter lets a property grid show its members as an
            // expandable node.
            get
            {
                return _fieldFiducialOnTop;
            }
        }

        /// <summary>
        /// Switches on the chipping detection of the vision system. Can be used with Baredie, BGA, CCGA, Chip, Moulded and Non Standard.
        /// </summary>
        [
        DefaultValue(false),
        PropertyStereoType(PropertyType.Primitive),
        Documentation(@"Switches on the chipping detection of the vision system. Can be used with Baredie, BGA, CCGA, Chip, Moulded and Non Standard."),
        Model(true)
        ]
        public System.Boolean UseChippingDetection
        {
            get
            {
                return _fieldUseChippingDetection;
            }
            set
            {	
                value = (Boolean)value;	
                // An unchanged flag returns before the transaction is opened.
                if(_fieldUseChippingDetection.Equals(value)) return;
                using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    Int32 numberOfTries = 0;
                    while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                            }
                            else
                            {
                                // Writes the flag. On success the old flag is recorded and the
                                // cache refreshed, in that order, as in the other cached setters.
                                this.GetChannel().set_UseChippingDetection_Long(OID_Long, (System.Boolean)value);
                                RollbackManager.Set(_fieldUseChippingDetection, PropertyId.ComponentShape_UseChippingDetection, this);			
                                _fieldUseChippingDetection = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                        }
                        catch(System.Exception exception)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"bool UseChippingDetection" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            // Rethrowing skips Commit, so the transaction for this assignment is
                            // not committed.
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines if the component shape should be picked up with low force.
        /// </summary>
        [
        DefaultValue(false),
        Documentation(@"Determines if the component shape should be picked up with low force."),
        Model(false)
        ]
        public System.Boolean PickupWithLowForce
        {
            // With Model(false) and no backing field, every read goes to the service through the
            // retry loop, so a read can be slow or throw, unlike reads of the cached properties.
            get
            {
                // The default returned when the loop ends without a successful read, for example
                // when MaxNumberOfRetryAttempts is zero or the helpers use up the attempt budget.
                System.Boolean returnValue = false;
                Int32 numberOfTries = 0;
                while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked down outside initialization, a pass only
                        // probes the connection and reads nothing.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        }
                        else
                        {
                            // The value from the service replaces the default and the loop ends at
                            // once.
                            returnValue = this.GetChannel().get_PickupWithLowForce_Long(OID_Long); 
                            // A successful read marks the service alive, as a successful write
                            // does.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                    }
                    catch(System.Exception exception)
                    {
                        // Other errors during a read are logged under the same label as the setter
                        // and rethrown, so the caller gets the exception rather than false.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"bool PickupWithLowForce" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Holds either the service's answer or the false default when no read succeeded.
                return returnValue;
            }
            set
            {	
                // There is no comparison with a previous value and no rollback record, so every
                // assignment, even of the current value, makes a remote write inside a
                // transaction.
                value = (Boolean)value;	
                {
                    using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        Int32 numberOfTries = 0;
                        while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                }
                                else
                                {
                                    // Only the service holds this value, so there is no local
                                    // field to update after the write.
                                    this.GetChannel().set_PickupWithLowForce_Long(OID_Long, (System.Boolean)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                            }
                            catch(System.Exception exception)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"bool PickupWithLowForce" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                        // Committed whenever the loop ends normally, including when no attempt
                        // succeeded.
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Same uncached read and write pattern as PickupWithLowForce. It carries only the
        /// Model(false) attribute, with no default value or documentation metadata.
        /// </summary>
        [
        Model(false)
        ]
        public System.Boolean IsVacuumCheck
        {
            get
            {
                // Returned unchanged if the loop ends without a successful read.
                System.Boolean returnValue = false;
                Int32 numberOfTries = 0;
                while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        }
                        else
                        {
                            // Each access fetches the current flag from the service; nothing is
                            // kept between reads.
                            returnValue = this.GetChannel().get_IsVacuumCheck_Long(OID_Long); 
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                    }
                    catch(System.Exception exception)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"bool IsVacuumCheck" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        // Rethrown after logging, so a failed read surfaces as an exception, not
                        // as false.
                        throw;
                    }
                }
                return returnValue;
            }
            set
            {	
                // Every assignment goes to the service. With no cache, a following read returns
                // whatever the service then reports.
                value = (Boolean)value;	
                {
                    using(TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        Int32 numberOfTries = 0;
                        while(numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                }
                                else
                                {
                                    // The remote write is the only effect of a successful pass,
                                    // apart from marking the service alive.
                                    this.GetChannel().set_IsVacuumCheck_Long(OID_Long, (System.Boolean)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch(System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, commException, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, socketException, SessionInstance);
                            }
                            catch(System.Exception exception)
                            {
                                // Logged with the same label the getter uses, so the message alone
                                // does not show whether a read or a write failed.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:"+"bool IsVacuumCheck" + ": Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                        // Reached after a successful write or after the attempt budget is used up;
                        // an escaping exception skips it.
                        scope.Commit();
                    }
                }
            }
        }
    }
}
