/*
 * Exposes the shape settings of a component object held on a remote server as properties whose
 * getters read a locally cached field and whose setters push each change to the server before
 * updating that cache. Every setter follows one path: return early when the value is unchanged,
 * open a TransactionScope on the session, and call the channel inside a retry loop bounded by the
 * session's retry limit. After the server call succeeds, the setter records the old value with
 * RollbackManager, stores the new value, marks the service alive and commits. Communication and
 * socket failures go to ReliableChannelHelper for another attempt; any other exception is logged
 * and rethrown. The reserve-type reference also moves parent and sub-object-cache links, and two
 * setters run a business-rule check after the transaction closes.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Extensions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using IObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    ///  Describes the physical properties of the ComponentShape, including its size/thickness/vacuum requirements.
    /// </summary>
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
	{
                      
        #region Properties

		/// <summary>
		/// DefaultValue from System.ComponentModel only tells designers and serializers what the
		/// default is; it does not set the backing field, so the field's real starting value comes
		/// from wherever the field is initialised or loaded.
		/// </summary>
		[DefaultValue(VacuumSwitchMode.Vacuum)]
        [Documentation(@"Affects how vacuum checks (to check for the presence of a component) are performed before 0201 pickup.VSM_EARLY_VACUUM: The vacuum is switched on by the head when the top light barrier is triggered.VSM_VACUUM (Default): The vacuum is switched on by the head as soon as the bottom light barrier of the Z axis is activated.")]
        [Model(true)]
        public VacuumSwitchMode VACSwitchMode
        {
            // Reads only the cached field and makes no server round trip, so it reflects the last
            // value this proxy stored, not a live server read.
            get { 
                return _fieldVACSwitchMode;
            }
            
            // The setter is the only place shown that changes the field, and it keeps the field in
            // step with the server by writing the field only after the server call has returned.
            set 
            {
                // An unchanged value returns before any transaction, server call or rollback
                // record is made, so assigning the current value again costs nothing and leaves no
                // undo entry.
                if (_fieldVACSwitchMode.Equals(value))
                {
                    return;
                }

                // The scope groups this change with the session's transaction handling; if an
                // exception escapes the loop, the using block disposes the scope without reaching
                // Commit.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // The counter is shared by reference with ReliableChannelHelper, which
                    // receives it on every failure or dead-service path and can therefore change
                    // how many more attempts the loop makes.
                    int retryAttemptsCounter = 0;

                    // The loop ends through break after a successful call, through a rethrown
                    // exception, or when the counter reaches the session limit. If
                    // MaxNumberOfRetryAttempts is zero, the body never runs, the server and the
                    // field stay unchanged, and Commit is still reached.
                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The call is skipped while the session believes the service is down,
                            // unless the session is still initializing; during initialization the
                            // call is attempted even though the service is not yet marked alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The counter is passed by ref so the helper can count this check
                                // as an attempt; continue then re-tests the loop condition instead
                                // of calling a channel that is believed dead.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                // continue jumps back to the while test, so the server call below
                                // is not attempted on this pass.
                                continue;
                            }
                              
                            // The enum is sent as its underlying integer through the _Int channel
                            // method, and the server is addressed by this object's OID. If this
                            // call throws, the three lines below never run, so neither the
                            // rollback record nor the cached field changes.
                            GetChannel().set_VACSwitchMode_Int(OID, (int)value);
                            // The old value is captured before the field is overwritten so that
                            // RollbackManager can restore it under this property's id if the
                            // surrounding transaction is undone. Swapping this line with the next
                            // would record the new value instead.
                            RollbackManager.Set(_fieldVACSwitchMode, PropertyId.ComponentShape_VACSwitchMode, this);
                            // The cache is updated only after the server has accepted the value,
                            // so a failed call leaves the getter returning the previous,
                            // still-valid value.
                            _fieldVACSwitchMode = value;

                            // A successful call proves the service is reachable, so the flag is
                            // set back to true; later setters then skip the ForceCheckAlive
                            // branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // The helper gets the counter by ref and the exception object, and the
                            // loop then runs again; the catch does not rethrow, so this failure
                            // only ends the setter if the loop runs out of attempts.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	// Exceptions other than communication and socket errors are not
                           	// retried: they are logged at error level and rethrown unchanged,
                           	// which leaves the using block without calling Commit.
                           	Logger.DoLog("ComponentShape:ProxyBizTypes.VacuumSwitchMode VACSwitchMode: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    // Commit is reached whenever the loop finishes without an exception escaping.
                    scope.Commit();                 
                }
            }
        }
        
        		/// <summary>
        		/// RangeValue declares 0 to 65535 as the allowed range, but the setter itself
        		/// performs no range check and sends whatever double it receives.
        		/// </summary>
        		[Documentation(@"The actual height of a component.  Notes:      Component body height and lead height contribute to ComponentShape Thickness; however, Thickness is not necessarily the sum of lead length and body height as leads are often mid-mounted on a body. Thickness value is best obtained from a data sheet.      Component length and width is handled via the DIPF object.       If a component's height exceeds 4mm, the component sensor camera can only check for presence of the component.")]
        [DefaultValue(0)]
        [RangeValue(0, 65535)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Thickness
        {
            get { 
                return _fieldThickness;
            }
            
            set 
            {
                // double.Equals treats two NaN values as equal, so assigning NaN when the field
                // already holds NaN returns early, whereas the == operator would report them as
                // different.
                if (_fieldThickness.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;

                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                              
                            // The double goes to the server as is, without the integer conversion
                            // used for the enum properties.
                            GetChannel().set_Thickness(OID, value);
                            RollbackManager.Set(_fieldThickness, PropertyId.ComponentShape_Thickness, this);
                            _fieldThickness = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	Logger.DoLog("ComponentShape:double Thickness: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    scope.Commit();                 
                }
            }
        }
        
        		/// <summary>
        		/// RangeValue declares 0 to 4 for this tolerance, a much narrower range than
        		/// Thickness, but again the setter does not enforce it.
        		/// </summary>
        		[Documentation(@"This property defines the component height expected by the component sensor (component height + 10-20%) to account for irregularly-shaped/turned components.")]
        [DefaultValue(0)]
        [RangeValue(0, 4)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ThicknessTolerance
        {
            get { 
                return _fieldThicknessTolerance;
            }
            
            set 
            {
                if (_fieldThicknessTolerance.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;

                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                              
                            // Same order as the other setters: server call first, then rollback
                            // record with the old tolerance, then the cache update.
                            GetChannel().set_ThicknessTolerance(OID, value);
                            RollbackManager.Set(_fieldThicknessTolerance, PropertyId.ComponentShape_ThicknessTolerance, this);
                            _fieldThicknessTolerance = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	Logger.DoLog("ComponentShape:double ThicknessTolerance: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    scope.Commit();                 
                }
            }
        }
        
        		/// <summary>
        		/// Simple flag sent to the server through its own channel method, with the same
        		/// skip, retry, rollback and commit path as the other primitive properties.
        		/// </summary>
        		[Documentation(@"True if. Default: false")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool RejectFeeder
        {
            get { 
                return _fieldRejectFeeder;
            }
            
            set 
            {
                if (_fieldRejectFeeder.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;

                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                              
                            // The bool is sent directly; if the call fails with a communication or
                            // socket error, the loop retries with the same value.
                            GetChannel().set_RejectFeeder(OID, value);
                            RollbackManager.Set(_fieldRejectFeeder, PropertyId.ComponentShape_RejectFeeder, this);
                            _fieldRejectFeeder = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	Logger.DoLog("ComponentShape:bool RejectFeeder: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    scope.Commit();                 
                }
            }
        }
        
        	
        /// <summary>
        /// Composite property: it exposes a nested object rather than a primitive, and
        /// ExpandableObjectConverter lets property grids show its members inline.
        /// </summary>
        [Documentation(@"Handling information concerning the dipping process of the Component Shape")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DipHandlingInfo DipHandlingInfo
        {
            // Read-only: there is no setter, so the reference itself cannot be replaced through
            // this property, and reading it makes no server call.
            get { return _fieldDipHandlingInfo;}
        }
    
    
    	/// <summary>
    	/// Coupler property holding a reference to another server object. Unlike the primitive
    	/// setters, changing it also moves parent and sub-object-cache links between the two
    	/// objects.
    	/// </summary>
    	[Documentation(@"Reference to the default ReserveType associated with this ComponentShape.")]
        [Model(true)]
		[DefaultValue(null)]
		[PropertyStereoType(PropertyType.Coupler)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        public IReserveType DefaultReserveType { 
            get {
                return _fieldDefaultReserveType;   
            }
            
            set 
            {
                // The equality shortcut applies only when a reference is already held. With a null
                // field, assigning null still opens a transaction, calls the server with a null id
                // and records a rollback entry.
                if ( _fieldDefaultReserveType != null && _fieldDefaultReserveType.Equals(value) )
                {
                    return;
                }
                
                // The new value is checked against this object's session before any transaction
                // opens, so an exception thrown here leaves the server, the cache and the links
                // untouched.
                ValidateObjectSessionInstances(value);

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;
                                      
                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                            
                            // != on an interface type compares references, so the old object is
                            // detached from its parent and the sub-object cache whenever a
                            // different instance, including null, is being assigned.
                            if (_fieldDefaultReserveType != null && _fieldDefaultReserveType != value)
                            {
                                ((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
                            }

                            // Two branches because the server needs the new object's OID, which a
                            // null value cannot supply.
                            if (value != null)
                            {
                                 // The server is told about the link by the referenced object's
                                 // OID, not by the object itself.
                                 GetChannel().set_DefaultReserveType(OID, value.OID);

                                // The rollback record holds the previous reference, which may be
                                // null, before the field is replaced.
                                RollbackManager.Set(_fieldDefaultReserveType, PropertyId.ComponentShape_DefaultReserveTypeRef, this);
                                _fieldDefaultReserveType = value;
                                ((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);
                                ((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
                            }
                            else
                            {
                                 // Clearing the reference sends null as the id; no parent or cache
                                 // links are set for a null value.
                                 GetChannel().set_DefaultReserveType(OID, null);
                               
                                RollbackManager.Set(_fieldDefaultReserveType, PropertyId.ComponentShape_DefaultReserveTypeRef, this);
                                _fieldDefaultReserveType = null;
                                
                            }
                                                
                            // Reached from either branch only after its server call returned, so a
                            // failing call never marks the service alive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch(Exception exception)
                        {
                            Logger.DoLog("ComponentShape:ProxyBizi.IReserveType DefaultReserveType: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    // Commits the reference change before the business-rule check below runs.
                    scope.Commit();                 
                }
                
                // Runs after the transaction scope has been committed and disposed, so the rule
                // check sees the new reference already stored. It is skipped on the early-return
                // path and when an exception escapes.
                OnBusinessRuleCheckSetDefaultReserveType();
            }
        }
        
                /// <summary>
                /// Enum property sent as an integer; it also triggers a business-rule check after
                /// commit, unlike TestModeAfterPickup.
                /// </summary>
                [DefaultValue(ComponentPresenceCheckMode.PresenceOnly)]
                [Documentation(@"Specifies the presence test to be used before placing the ComponentShape.")]
        [Model(true)]
        public ComponentPresenceCheckMode TestModeBeforePlacement
        {
            get { 
                return _fieldTestModeBeforePlacement;
            }
            
            set 
            {
                if (_fieldTestModeBeforePlacement.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;

                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                              
                            // The enum's underlying integer is what the server receives.
                            GetChannel().set_TestModeBeforePlacement_Int(OID, (int)value);
                            RollbackManager.Set(_fieldTestModeBeforePlacement, PropertyId.ComponentShape_TestModeBeforePlacement, this);
                            _fieldTestModeBeforePlacement = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	Logger.DoLog("ComponentShape:ProxyBizTypes.ComponentPresenceCheckMode TestModeBeforePlacement: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    scope.Commit();                 
                }
                
                // Like the reserve-type setter, the rule check runs outside the transaction and
                // only when the value actually changed and no exception escaped.
                OnBusinessRuleCheckSetTestModeBeforePlacement();
            }
        }
        
                /// <summary>
                /// Uses a separate enum type from the before-placement mode, so the two presence
                /// checks are stored and sent independently.
                /// </summary>
                [DefaultValue(PickupComponentPresenceCheckMode.PresenceOnly)]
                [Documentation(@"Specifies the presence test to be used after picking up the ComponentShape.")]
        [Model(true)]
        public PickupComponentPresenceCheckMode TestModeAfterPickup
        {
            get { 
                return _fieldTestModeAfterPickup;
            }
            
            set 
            {
                if (_fieldTestModeAfterPickup.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;

                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                              
                            // Sent through its own _Int channel method as the enum's integer
                            // value, followed by rollback recording and the cache update; no
                            // business-rule check follows this setter.
                            GetChannel().set_TestModeAfterPickup_Int(OID, (int)value);
                            RollbackManager.Set(_fieldTestModeAfterPickup, PropertyId.ComponentShape_TestModeAfterPickup, this);
                            _fieldTestModeAfterPickup = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	Logger.DoLog("ComponentShape:ProxyBizTypes.PickupComponentPresenceCheckMode TestModeAfterPickup: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    scope.Commit();                 
                }
            }
        }
        
                /// <summary>
                /// Flag sent to the server with the standard skip, retry, rollback and commit
                /// sequence.
                /// </summary>
                [DefaultValue(false)]
                [Documentation(@"True if. Default: falseUsed for tantal components on X feeders. If set, the station will stop after a pickup error to prevent cutting into such a component.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool StopAfterPickupError
        {
            get { 
                return _fieldStopAfterPickupError;
            }
            
            set 
            {
                if (_fieldStopAfterPickupError.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;

                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                              
                            // The old flag is recorded for rollback only after this call succeeds.
                            GetChannel().set_StopAfterPickupError(OID, value);
                            RollbackManager.Set(_fieldStopAfterPickupError, PropertyId.ComponentShape_StopAfterPickupError, this);
                            _fieldStopAfterPickupError = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	Logger.DoLog("ComponentShape:bool StopAfterPickupError: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    scope.Commit();                 
                }
            }
        }
        
        		/// <summary>
        		/// Boolean inspection switch handled with the same server-first update order as the
        		/// other flags.
        		/// </summary>
        		[Documentation(@"Used for MeasurementDepth attribute of Vision DIPF leaded components: lead inspection, BGAs: ball inspection, chips: dimension control")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool DoInspection
        {
            get { 
                return _fieldDoInspection;
            }
            
            set 
            {
                if (_fieldDoInspection.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;

                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                              
                            // A communication or socket failure here leaves the cached flag
                            // unchanged and lets the loop try again.
                            GetChannel().set_DoInspection(OID, value);
                            RollbackManager.Set(_fieldDoInspection, PropertyId.ComponentShape_DoInspection, this);
                            _fieldDoInspection = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	Logger.DoLog("ComponentShape:bool DoInspection: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    scope.Commit();                 
                }
            }
        }
        
        		/// <summary>
        		/// Boolean recognition switch; changing it follows the same transaction and retry
        		/// path.
        		/// </summary>
        		[Documentation(@"Used for MeasurementDepth attribute of Vision DIPF")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool DoFaceDownRecognition
        {
            get { 
                return _fieldDoFaceDownRecognition;
            }
            
            set 
            {
                if (_fieldDoFaceDownRecognition.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttemptsCounter = 0;

                    while (retryAttemptsCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptsCounter);
                                continue;
                            }
                              
                            // Server call first, then the old value is recorded for rollback and
                            // the field is updated.
                            GetChannel().set_DoFaceDownRecognition(OID, value);
                            RollbackManager.Set(_fieldDoFaceDownRecognition, PropertyId.ComponentShape_DoFaceDownRecognition, this);
                            _fieldDoFaceDownRecognition = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptsCounter, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                           	Logger.DoLog("ComponentShape:bool DoFaceDownRecognition: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    // Ends the last property's transaction; the scope is disposed when the using
                    // block exits.
                    scope.Commit();                 
                }
            }
        }
		#endregion
    }
}
