/*
 * Gives client code a local view of one server-side component object, either reading cached fields
 * or forwarding to the service channel from GetChannel(), keyed by the object's OID_Long. Writes
 * and remote calls share one shape: open a TransactionScope on SessionInstance, lock LockObject,
 * then loop until the channel call succeeds or numRetries reaches
 * SessionInstance.MaxNumberOfRetryAttempts. While the service is marked down and the session is
 * not initializing, each pass runs ReliableChannelHelper.ForceCheckAlive instead of the call.
 * Transport errors go to ReliableChannelHelper.HandleCommunicationError. Cached setters hand the
 * previous value to RollbackManager before overwriting it, then commit.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Contract;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ComponentShape = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape;
using FeederOffset = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset;
using IdentificationRef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.IdentificationRef;
using ProcessingStep = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep;
using TransactionScope = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope;

using Cyretix.As.Oib.SiplacePro.Proxy.Constants;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Component : IRestrictionObjectBase
    {

        #region Properties


        

        /// <summary>
        /// Read-only collection of extra processing steps. It returns the
        /// _fieldAdditionalProcessingSteps reference directly, with no server call or logging
        /// scope, so callers work on that stored list rather than a copy.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Collection), CollectionType("ProcessingStep", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object,PropertyId.ProcessingStepCollection_Token1), Documentation("Specifies if additional processing steps are needed"), TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy <Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingStep> AdditionalProcessingSteps
        {
            get
            {

                return _fieldAdditionalProcessingSteps;
            }
        }

        

        /// <summary>
        /// The getter returns the cached field with no round trip. The setter writes through to the
        /// server, sending the enum as its integer value, and updates the cache only once the
        /// server call has succeeded.
        /// </summary>
        [Documentation(@"Specifies how a component is treated in case an error occurs at either the measure before pickup or the barcode measuring."), DefaultValue(PrePickMeasurementErrorBehavior.IgnoreErrorAndPickUpAndPlace), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public PrePickMeasurementErrorBehavior PrePickMeasurementErrorBehavior
        {
            get
            {
                return _fieldPrePickMeasurementErrorBehavior;
            }
            set
            {
                // The runtime context scope tags log output raised inside this block with the
                // setter's name. It is disposed on every exit path, including the early return
                // just below.
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrePickMeasurementErrorBehavior PrePickMeasurementErrorBehavior"))
                {

                    // Assigning the current value again returns here before any transaction, lock
                    // or server call, so a redundant assignment costs nothing and leaves no
                    // rollback entry.
                    if(_fieldPrePickMeasurementErrorBehavior.Equals(value)) return;
                    // The scope is disposed at the end of the using block, and Commit is reached
                    // only if the loop finishes without an exception. A rethrown error therefore
                    // leaves the scope disposed without a commit.
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numRetries = 0;
                        // Holding LockObject for the whole loop makes callers that share this lock
                        // run their send, rollback record and field write one after another
                        // instead of interleaving them.
                        lock (LockObject)
                        {
                            // Only ForceCheckAlive and HandleCommunicationError touch numRetries,
                            // and both take it by reference. The loop therefore ends through
                            // break, through an exception, or when those helpers advance the
                            // counter to the limit. For example, with a limit of 3, the condition
                            // fails once the counter reaches 3.
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the session has the service marked down and is not
                                    // initializing, this pass only probes the connection, and the
                                    // write is tried on a later pass. While the session is
                                    // initializing, the call goes ahead even if IsServiceAlive is
                                    // false.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        // The server call comes before the rollback record and the
                                        // field write. If it throws, the cache and RollbackManager
                                        // are both left untouched.
                                        GetChannel().set_PrePickMeasurementErrorBehavior_Int_Long((long)OID_Long,(int)value);
                                        // RollbackManager receives the old value, keyed by the
                                        // property id and this object, because the field is still
                                        // unchanged here. Swapping this line with the assignment
                                        // below would record the new value instead.
                                        RollbackManager.Set(_fieldPrePickMeasurementErrorBehavior,PropertyId.Component_PrePickMeasurementErrorBehavior,this);
                                        _fieldPrePickMeasurementErrorBehavior = value;
                                        // A successful call marks the whole session alive, so
                                        // later calls through this session take the else branch
                                        // directly instead of probing first.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    // A transport failure does not leave the loop unless the
                                    // helper throws. The counter goes to the helper by reference
                                    // and the loop tries again, so a transient drop can still end
                                    // in a successful write.
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Any exception that is not one of the two transport kinds is
                                    // logged with this property's name and rethrown at once,
                                    // without a retry, so Commit below is skipped.
                                    Logger.DoLog(@"Component:ProxyBizTypes.PrePickMeasurementErrorBehavior PrePickMeasurementErrorBehavior: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commit runs once the loop exits, either by break after a successful call
                        // or by the counter reaching the limit. In the second case the cached
                        // field still holds the old value.
                        scope.Commit();
                    }

                }
            }
        }
        
        /// <summary>
        /// Cached bool that uses the same write-through pattern as the enum setter above. The value
        /// goes to the channel unconverted, and the getter never contacts the server.
        /// </summary>
        [Documentation(@"The components individual barcode needs to be checked. e.g. by a MES"), DefaultValue(false), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public bool IndividualBarcodeVerification
        {
            get
            {
                return _fieldIndividualBarcodeVerification;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IndividualBarcodeVerification"))
                {

                    if(_fieldIndividualBarcodeVerification.Equals(value)) return;
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numRetries = 0;
                        lock (LockObject)
                        {
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        // Only after the server has accepted the bool is the
                                        // previous value recorded for rollback and replaced in the
                                        // cache.
                                        GetChannel().set_IndividualBarcodeVerification_Long((long)OID_Long,value);
                                        RollbackManager.Set(_fieldIndividualBarcodeVerification,PropertyId.Component_IndividualBarcodeVerification,this);
                                        _fieldIndividualBarcodeVerification = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog(@"Component:bool IndividualBarcodeVerification: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }

                }
            }
        }
        
        /// <summary>
        /// The link to the shape object is held in two fields. _fieldComponentShapeId stores the
        /// linked OID, and _fieldComponentShape holds the resolved proxy, which the getter fills on
        /// demand.
        /// </summary>
        [Documentation(@"This object property links to a ComponentShape object, which describes the geometry of a component and provides pickup information.  Use this type of link to maintain a live connection to a component shape."), DefaultValue(null),Model(true), PropertyStereoType(PropertyType.Coupler), TypeConverter(typeof(ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        public ComponentShape ComponentShape
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.ComponentShape ComponentShape"))
                {
                    try
                    {



                        // The proxy is looked up or created from the stored id only when nothing
                        // is cached yet and the id is loaded. When nothing is cached and the id is
                        // not loaded, null is returned. After the first resolution, later reads
                        // return the cached instance without calling the helper.
                        if (_fieldComponentShape == null && _fieldComponentShapeId.IsLoaded)
                            _fieldComponentShape = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ComponentShape>(SessionInstance, _fieldComponentShapeId);
                        return _fieldComponentShape;
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(@"Component:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.ComponentShape ComponentShape"))
                {

                    // There are two no-op cases: the value equals the cached proxy, or no id is
                    // loaded and null is requested. If the cache is still empty but an id is
                    // loaded, null goes on to clear the link, and a non-null value is sent even if
                    // it names the same shape.
                    if ((_fieldComponentShape != null && _fieldComponentShape.Equals(value)) || (!_fieldComponentShapeId.IsLoaded && value == null))
                        return;
                    // The value is checked against this object's session before the transaction
                    // opens. If that check throws, no server work has started.
                    ValidateObjectSessionInstances(value);
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numRetries = 0;
                        lock (LockObject)
                        {
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        // Linking and unlinking use different channel operations.
                                        // In both branches the id field is updated before the
                                        // rollback record. RollbackManager receives the previously
                                        // cached proxy, which is null if the getter never resolved
                                        // it.
                                        if (value != null)
                                        {
                                            // The shape's OID is passed as a nullable long, as the
                                            // channel signature takes it, and then stored in the
                                            // id field. This keeps the id and the cached proxy
                                            // naming the same object.
                                            GetChannel().set_ComponentShapeRef_Long(OID_Long, (long?)value.OID_Long);
                                            _fieldComponentShapeId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldComponentShape, PropertyId.Component_ComponentShapeRef, this);
                                            _fieldComponentShape = value;
                                        }
                                        else
                                        {
                                            GetChannel().set_ComponentShape_Long(OID_Long, null);
                                            _fieldComponentShapeId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldComponentShape, PropertyId.Component_ComponentShapeRef, this);
                                            _fieldComponentShape = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog(@"Component:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }

                }
            }
        }
        
        /// <summary>
        /// Read-only and cached. It returns the stored field with no server call and no logging
        /// scope.
        /// </summary>
        [Model(true)]
        public IReserveType EffectiveDefaultReserveType
        {
            get
            {
                return _fieldEffectiveDefaultReserveType;
            }
        }
        
        /// <summary>
        /// Read-only and cached in the same way as EffectiveDefaultReserveType: a plain read of a
        /// field, with no channel involved.
        /// </summary>
        [Model(true)]
        public IFeederType EffectiveDefaultFeederType
        {
            get
            {
                return _fieldEffectiveDefaultFeederType;
            }
        }
        
        /// <summary>
        /// Uncached, server-backed property marked Model(false). Every get and set goes over the
        /// channel, no field holds its value, and nothing is recorded for rollback.
        /// </summary>
        [Documentation(@"Specify whether alternative tracks are not possible"), DefaultValue(false), Model(false)]
        public bool NoAlternativeTrackHandling
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool NoAlternativeTrackHandling"))
                {

                    // The getter returns this default false when SessionInstance is null, or when
                    // the retry loop ends without a successful call.
                    var _result = false;
                    var numRetries = 0;
                    // With a null session, the getter skips the lock and the retry loop entirely
                    // and returns false.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        // Each read is a fresh round trip, so it returns the
                                        // server's value at call time and costs one channel call
                                        // per access.
                                        _result = GetChannel().get_NoAlternativeTrackHandling_Long((long)OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog(@"Component:bool NoAlternativeTrackHandling: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }

                    return _result;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool NoAlternativeTrackHandling"))
                {

                    // There is no cached value to compare against, so no equality check comes
                    // first. Every assignment, even of an unchanged value, sends a call to the
                    // server inside its own transaction.
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numRetries = 0;
                        lock (LockObject)
                        {
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        GetChannel().set_NoAlternativeTrackHandling_Long((long)OID_Long,value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog(@"Component:bool NoAlternativeTrackHandling: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }

                }
            }
        }
        
        /// <summary>
        /// Cached orientation check mode, written through like the other enum property. It is sent
        /// as its int value, and the previous value is recorded for rollback only after the server
        /// accepts the change.
        /// </summary>
        [Documentation(@"Mode of the orientation ckeck."), DefaultValue(ActivationMode.Manual), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public ActivationMode OrientationCheckMode
        {
            get
            {
                return _fieldOrientationCheckMode;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ActivationMode OrientationCheckMode"))
                {

                    if(_fieldOrientationCheckMode.Equals(value)) return;
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numRetries = 0;
                        lock (LockObject)
                        {
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        GetChannel().set_OrientationCheckMode_Int_Long((long)OID_Long,(int)value);
                                        RollbackManager.Set(_fieldOrientationCheckMode,PropertyId.Component_OrientationCheckMode,this);
                                        _fieldOrientationCheckMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog(@"Component:ProxyBizTypes.ActivationMode OrientationCheckMode: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }

                }
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Sends one COProperties flag to the server for this component, commits, then runs the
        /// local rule-check hook. Unlike the property setters, the retry loop has no catch-all. Any
        /// other exception reaches the outer catch, which logs and rethrows it, so the scope is
        /// never committed and the hook never runs.
        /// </summary>
        public void SetActionPropertyValue(COProperties ActionPropertyValue)
        {
            using (new Log4NetRuntimeContextScope("SetActionPropertyValue_Int_Long"))
            {
                try
                {
                    // The enum is converted once, before the scope opens, so every retry pass
                    // sends the same integer.
                    var ActionPropertyValue_int = (int)ActionPropertyValue;
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numRetries = 0;
                        lock (LockObject)
                        {
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        GetChannel().SetActionPropertyValue_Int_Long((long)OID_Long,ActionPropertyValue_int);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                            }
                        }
                        scope.Commit();
                    }
                    // The hook runs after the commit and outside the lock, and only if every step
                    // above finished without an exception. It receives the enum, not the converted
                    // int.
                    OnSetActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
                    
                }
                catch (Exception e)
                {
                    // This catch covers failures from the server loop and from the rule-check hook
                    // alike. Both are logged under one message and rethrown unchanged.
                    Logger.DoLog("Component.SetActionPropertyValue_Int(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Counterpart to SetActionPropertyValue for clearing a flag. It follows the same order of
        /// conversion, locked retry loop, commit and then its own unset hook.
        /// </summary>
        public void UnsetActionPropertyValue(COProperties ActionPropertyValue)
        {
            using (new Log4NetRuntimeContextScope("UnsetActionPropertyValue_Int_Long"))
            {
                try
                {
                    var ActionPropertyValue_int = (int)ActionPropertyValue;
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numRetries = 0;
                        lock (LockObject)
                        {
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        GetChannel().UnsetActionPropertyValue_Int_Long((long)OID_Long,ActionPropertyValue_int);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                            }
                        }
                        scope.Commit();
                    }
                    OnUnsetActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
                    
                }
                catch (Exception e)
                {
                    Logger.DoLog("Component.UnsetActionPropertyValue_Int(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Toggle variant with the same structure. The server operation works on its own state, and
        /// nothing cached in this object is read or updated, so the local proxy does not track the
        /// outcome.
        /// </summary>
        public void ToggleActionPropertyValue(COProperties ActionPropertyValue)
        {
            using (new Log4NetRuntimeContextScope("ToggleActionPropertyValue_Int_Long"))
            {
                try
                {
                    var ActionPropertyValue_int = (int)ActionPropertyValue;
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numRetries = 0;
                        lock (LockObject)
                        {
                            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                    else
                                    {
                                        GetChannel().ToggleActionPropertyValue_Int_Long((long)OID_Long,ActionPropertyValue_int);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                                }
                            }
                        }
                        scope.Commit();
                    }
                    OnToggleActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
                    
                }
                catch (Exception e)
                {
                    Logger.DoLog("Component.ToggleActionPropertyValue_Int(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Read-only query. No TransactionScope is opened, only the lock and the retry loop, and
        /// the server's result is cast to int before it is returned.
        /// </summary>
        public int RetrieveEffectiveTapeFeederPitch(TapeFixedReserveType pTapeFixedReserveType)
        {
            using (new Log4NetRuntimeContextScope("RetrieveEffectiveTapeFeederPitch_Long"))
            {
                try
                {
                    // A null reserve type is not rejected here; it is sent to the server as a null
                    // OID.
                    var pTapeFixedReserveType_long = pTapeFixedReserveType == null ? (long?)null : pTapeFixedReserveType.OID_Long;
                    // If the loop ends without a successful call, the caller gets this 0.
                    var _result = (int)0;
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                else
                                {
                                    _result = (int)GetChannel().RetrieveEffectiveTapeFeederPitch_Long((long)OID_Long,pTapeFixedReserveType_long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                            }
                        }
                    }
                    
                    return _result;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Component.RetrieveEffectiveTapeFeederPitch(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Query that returns a FeederOffset proxy built locally from the data object the server
        /// sends back. Like the pitch query, it opens no TransactionScope.
        /// </summary>
        public FeederOffset RetrieveFeederOffsetForAlternativeComponentShape(ComponentShape spComponentShape)
        {
            using (new Log4NetRuntimeContextScope("RetrieveFeederOffsetForAlternativeComponentShape_Long"))
            {
                try
                {
                    // A null shape is passed on as a null OID, so the server receives the request
                    // either way.
                    var spComponentShape_long = spComponentShape == null ? (long?)null : spComponentShape.OID_Long;
                    FeederOffset _result = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset _result_data = null;
                    var numRetries = 0;
                    lock (LockObject)
                    {
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                else
                                {
                                    // The channel returns a contract data object rather than a
                                    // proxy. The conversion happens after the lock has been
                                    // released.
                                    _result_data = GetChannel().RetrieveFeederOffsetForAlternativeComponentShape_Long((long)OID_Long,spComponentShape_long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, soex, SessionInstance);
                            }
                        }
                    }
                    // A null reply from the server yields null. Otherwise ObjectInstanceHelper
                    // returns an existing or new non-server proxy for the data, with this
                    // component and the flag true passed along.
                    if (_result_data != null) _result = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, _result_data, this, true);
                    return _result;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Component.RetrieveFeederOffsetForAlternativeComponentShape(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion
    }
}
