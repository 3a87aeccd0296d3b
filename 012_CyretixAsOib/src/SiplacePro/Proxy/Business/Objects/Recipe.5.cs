/*
 * Mirrors a recipe's properties to a remote service through a channel that is addressed by the
 * recipe's OID_Long. Stored properties return a cached field. Their setters skip unchanged values,
 * open a TransactionScope on the session and call the matching channel setter. They then record
 * the old value with RollbackManager and only after that update the field. QuantityUnlimited,
 * ConveyorLane2 and LotSizeBoards keep no local copy and go through the channel on every access.
 * Every channel call runs in a retry loop that shares the session's IsServiceAlive flag and retry
 * limit, and PrinterSetup resolves its referenced object lazily from a stored coupler id.
 */
using System;
using System.ComponentModel;
using System.Linq;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rules;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TypeConverters;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ValueReferences;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
    {
        #region Model Properties

        /// <summary>
        /// 
        /// Defines the unit, which is used to count the lot size. Default is counting boards
        /// 
        /// 
        /// </summary>
        /// <value>LotSizeCountUnit<value>
        [DefaultValue(LotSizeCountUnit.CountBoards)]
        [Documentation("Defines the unit, which is used to count the lot size. Default is counting boards")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public LotSizeCountUnit LotSizeCountUnit { get { return _fieldLotSizeCountUnit; } }

        /// <summary>
        /// 
        /// A collection of boards that have to be produced by the Fan Out Wafer Level Process.
        /// 
        /// 
        /// </summary>
        /// <value>ListProxy&lt;WaferLevelPackageBoardElement&gt;<value>
        [Documentation("A collection of boards that have to be produced by the Fan Out Wafer Level Process.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("WaferLevelPackageBoardElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object,  PropertyId.WaferLevelPackageBoardElementCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<WaferLevelPackageBoardElement> WaferLevelPackageBoardElements { get { return _fieldWaferLevelPackageBoardElements; } }

        /// <summary>
        /// 
        /// Collection which contains references to external documents.
        /// 
        /// 
        /// </summary>
        /// <value>ListProxy&lt;ExternalLink&gt;<value>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object,  PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks { get { return _fieldExternalLinks; } }

        /// <summary>
        /// 
        /// Special handling attributes of the recipe
        /// 
        /// 
        /// </summary>
        /// <value>RecipeHandling<value>
        [DefaultValue(RecipeHandling.None)]
        [Documentation("Special handling attributes of the recipe")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public RecipeHandling SpecialHandling {
            // Returns the cached field without a server round trip, so reads of this property
            // never enter the retry loop.
            get {
                return _fieldSpecialHandling;
            }
            
            set {
                // Comparing with the cached value first means that an unchanged assignment makes
                // no server call, opens no transaction and leaves no rollback entry.
                if (_fieldSpecialHandling.Equals(value)) {
                    return;
                }
                
                // The scope wraps the whole retry loop, so it is committed once after the loop. If
                // an exception escapes, the scope is disposed without Commit.
                using (var transactionScope = new TransactionScope(SessionInstance)) {
                    // retries is passed by ref to both helpers and is not changed anywhere else in
                    // the loop, so reaching MaxNumberOfRetryAttempts depends on those helpers
                    // raising it.
                    int retries = 0;
                    
                    // The loop has two exits: break after a successful channel call, or the
                    // counter reaching the session's limit.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // A session already marked as down is probed instead of called. While
                            // the session is initializing, the channel call is attempted even if
                            // IsServiceAlive is false.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else  {
                                // The enum travels as its underlying int, so this proxy and the
                                // service must agree on the numeric values of RecipeHandling.
                                GetChannel().set_SpecialHandling_Int_Long(OID_Long, ((int)value));
                                // Called before the assignment, so RollbackManager receives the
                                // previous value, tagged with PropertyId.Recipe_SpecialHandling
                                // and this recipe. It runs only once the server call has returned
                                // without an exception.
                                RollbackManager.Set(_fieldSpecialHandling, PropertyId.Recipe_SpecialHandling, this);
                                // The cache is updated last, so a channel call that throws leaves
                                // the old value in place.
                                _fieldSpecialHandling = value;
                                // A successful call marks the shared session as alive, which lets
                                // the next property access on this session skip the probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException communicationException) {
                            // Communication failures are not rethrown here. The helper gets the
                            // counter by ref, and the loop condition is evaluated again.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketException) {
                            // Socket failures take the same path as WCF communication failures.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        } catch (Exception ex) {
                            // Any other exception is logged with the property signature and
                            // rethrown unchanged. This ends the loop before the field or the
                            // transaction is touched.
                            Logger.DoLog("Recipe:ProxyBizTypes.RecipeHandling SpecialHandling: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Reached only when the loop ends without an exception; a rethrow above skips
                    // the commit.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// 
        /// In case this is a recipe with fractional headschedules this is the index of the fraction.
        /// 
        /// 
        /// </summary>
        /// <value>Int32<value>
        [RangeValue(0, 999)]
        [DefaultValue(0)]
        [Documentation("In case this is a recipe with fractional headschedules this is the index of the fraction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FractionNumber {
            // Reads the cached fraction index. The attributes declare a range of 0 to 999 and a
            // default of 0.
            get {
                return _fieldFractionNumber;
            }
            
            set {
                // Assigning 2 twice in a row sends nothing the second time.
                if (_fieldFractionNumber.Equals(value)) {
                    return;
                }
                
                // Each FractionNumber assignment gets its own transaction scope, separate from any
                // FractionCount change.
                using (var transactionScope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else  {
                                // The int is passed through as given; this setter does not compare
                                // it against the 0 to 999 range from the attribute.
                                GetChannel().set_FractionNumber_Long(OID_Long, value);
                                // If the index goes from 0 to 3, the entry stored under
                                // PropertyId.Recipe_FractionNumber holds 0, because the field has
                                // not been overwritten yet.
                                RollbackManager.Set(_fieldFractionNumber, PropertyId.Recipe_FractionNumber, this);
                                // The field changes only after both the channel call and the
                                // rollback record have returned.
                                _fieldFractionNumber = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        } catch (Exception ex) {
                            // The log text names the property, so a failure here can be told apart
                            // from the same loop in the other setters.
                            Logger.DoLog("Recipe:int FractionNumber: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commits the single change made in this scope.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// 
        /// In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.
        /// 
        /// 
        /// </summary>
        /// <value>Int32<value>
        [RangeValue(1, 999)]
        [DefaultValue(1)]
        [Documentation("In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FractionCount {
            // Cached fraction count, declared with a range of 1 to 999 and a default of 1.
            get {
                return _fieldFractionCount;
            }
            
            set {
                // An unchanged count returns early, before any session state is read.
                if (_fieldFractionCount.Equals(value)) {
                    return;
                }
                
                // FractionCount and FractionNumber are set by separate calls, each in its own
                // scope, so changing both means two round trips and two commits.
                using (var transactionScope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else  {
                                // Sent with the channel method for the count, by this recipe's
                                // OID_Long.
                                GetChannel().set_FractionCount_Long(OID_Long, value);
                                // The rollback entry under PropertyId.Recipe_FractionCount holds
                                // the count from before this assignment.
                                RollbackManager.Set(_fieldFractionCount, PropertyId.Recipe_FractionCount, this);
                                _fieldFractionCount = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException communicationException) {
                            // A communication failure falls back to the loop condition with the
                            // counter as the helper left it.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("Recipe:int FractionCount: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // The count is committed independently of any pending FractionNumber change.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// 
        /// Coupler to a printer setup, which contains the current configuration of the printers in the line.
        /// 
        /// 
        /// </summary>
        /// <value>PrinterSetup<value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Documentation("Coupler to a printer setup, which contains the current configuration of the printers in the line.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public PrinterSetup PrinterSetup {
            // Resolves the referenced PrinterSetup lazily: the object is built from the stored
            // coupler id on first read and kept in _fieldPrinterSetup.
            get {
                try {
                    // An already resolved object is returned directly. An id that is not loaded
                    // yields null without a lookup.
                    if ((_fieldPrinterSetup == null) && (_fieldPrinterSetupId.IsLoaded)) {
                        // Storing the result means later reads skip this helper until the field is
                        // cleared.
                        _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
                    }
                    
                    return _fieldPrinterSetup;
                } catch (Exception ex) {
                    // Failures while resolving are logged and rethrown, so reading this property
                    // can throw even though this path never writes to the server.
                    Logger.DoLog("Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            
            set {
                // Two cases short-circuit: the same resolved object is assigned again, or null is
                // assigned while no id is loaded. An id that is loaded but not yet resolved does
                // not short-circuit, so assigning the same setup before ever reading the getter
                // still calls the server.
                if (((_fieldPrinterSetup != null) && (_fieldPrinterSetup.Equals(value))) || ((!_fieldPrinterSetupId.IsLoaded) && (value == null))) {
                    return;
                }
                
                // The assigned object is checked against this recipe's session before any
                // transaction or server call is made.
                ValidateObjectSessionInstances(value);
                
                using (var transactionScope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    
                    // Same retry pattern as the primitive setters, with a branch inside the
                    // successful path for setting versus clearing.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else  {
                                // Setting and clearing use different channel methods: a reference
                                // is set by the target's OID_Long, while clearing passes null to a
                                // separate method.
                                if (value != null) {
                                    GetChannel().set_PrinterSetupRef_Long(OID_Long, value.OID_Long);
                                    // The coupler id is updated together with the cached object,
                                    // so the getter's lazy path and the field agree afterwards.
                                    _fieldPrinterSetupId.SetOID(value.OID_Long, SessionInstance);
                                    // RollbackManager receives the old resolved object. This can
                                    // be null if the getter was never read, even while an id was
                                    // loaded.
                                    RollbackManager.Set(_fieldPrinterSetup, PropertyId.Recipe_PrinterSetupRef, this);
                                    _fieldPrinterSetup = value;
                                } else  {
                                    GetChannel().set_PrinterSetup_Long(OID_Long, null);
                                    // Clearing stores OID 0 in the coupler id.
                                    _fieldPrinterSetupId.SetOID(0, SessionInstance);
                                    // Uses the same PropertyId.Recipe_PrinterSetupRef as the
                                    // setting branch, so set and clear share one rollback key.
                                    RollbackManager.Set(_fieldPrinterSetup, PropertyId.Recipe_PrinterSetupRef, this);
                                    _fieldPrinterSetup = null;
                                }
                                
                                // Shared by both branches, after either channel call has
                                // succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commits whichever branch ran.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// 
        /// Make sure that the recipe can be produced on all (both) conveyor lanes of the line.
        /// 
        /// 
        /// </summary>
        /// <value>Boolean<value>
        [DefaultValue(true)]
        [Documentation("Make sure that the recipe can be produced on all (both) conveyor lanes of the line.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CheckIntegrityForAllConveyorLanes {
            // Cached flag with a default of true.
            get {
                return _fieldCheckIntegrityForAllConveyorLanes;
            }
            
            set {
                // Assigning true while the flag is already true is a no-op.
                if (_fieldCheckIntegrityForAllConveyorLanes.Equals(value)) {
                    return;
                }
                
                using (var transactionScope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else  {
                                // The bool is sent as it is, unlike the enum setters, which cast
                                // to int first.
                                GetChannel().set_CheckIntegrityForAllConveyorLanes_Long(OID_Long, value);
                                // The old flag is recorded under
                                // PropertyId.Recipe_CheckIntegrityForAllConveyorLanes before it is
                                // overwritten.
                                RollbackManager.Set(_fieldCheckIntegrityForAllConveyorLanes, PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, this);
                                _fieldCheckIntegrityForAllConveyorLanes = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        } catch (Exception ex) {
                            // Logged and rethrown like the other setters; the flag keeps its old
                            // value.
                            Logger.DoLog("Recipe:bool CheckIntegrityForAllConveyorLanes: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// 
        /// Determines the optimization mode in case the board element 2 collection has content.
        /// 
        /// 
        /// </summary>
        /// <value>RecipeBoard2OptimizationMode<value>
        [DefaultValue(RecipeBoard2OptimizationMode.SynchronousConveyorMode)]
        [Documentation("Determines the optimization mode in case the board element 2 collection has content.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public RecipeBoard2OptimizationMode BoardElement2OptimzationMode {
            // Cached mode with a default of SynchronousConveyorMode.
            get {
                return _fieldBoardElement2OptimzationMode;
            }
            
            set {
                // An unchanged mode skips the server.
                if (_fieldBoardElement2OptimzationMode.Equals(value)) {
                    return;
                }
                
                using (var transactionScope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else  {
                                // Sent as its int value through the channel method with the _Int
                                // suffix, as SpecialHandling is.
                                GetChannel().set_BoardElement2OptimzationMode_Int_Long(OID_Long, ((int)value));
                                // Recorded under PropertyId.Recipe_BoardElement2OptimzationMode
                                // with the mode from before the change.
                                RollbackManager.Set(_fieldBoardElement2OptimzationMode, PropertyId.Recipe_BoardElement2OptimzationMode, this);
                                _fieldBoardElement2OptimzationMode = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("Recipe:ProxyBizTypes.RecipeBoard2OptimizationMode BoardElement2OptimzationMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commits the mode change after a successful call.
                    transactionScope.Commit();
                }
            }

            
        }

        #endregion

        #region Custom Properties

        /// <summary>
        /// 
        /// QuantityUnlimited is an extension of lot size for setting the ugly -1 if this is set to true. When changed from true to false it will set the LotSize to 1.
        /// 
        /// 
        /// </summary>
        /// <value>Boolean<value>
        [DefaultValue(true)]
        [Documentation("QuantityUnlimited is an extension of lot size for setting the ugly -1 if this is set to true. When changed from true to false it will set the LotSize to 1.")]
        [Model(false)]
        public bool QuantityUnlimited {
            // No field backs this property, so each read queries the server. Two reads may differ
            // if the server value changed in between.
            get {
                // false is what the getter returns if the loop ends without a successful read.
                bool returnValue = false;
                int retries = 0;
                
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else  {
                            // The value comes straight from the service.
                            returnValue = GetChannel().get_QuantityUnlimited_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                    } catch (Exception ex) {
                        Logger.DoLog("Recipe:bool QuantityUnlimited: Got exception!", Logger.LogLevel.Error, ex);
                        // Non-communication errors propagate to the caller instead of returning
                        // the fallback.
                        throw;
                    }
                }
                
                return returnValue;
            }
            
            set {
                // There is no equality check and no RollbackManager entry here, unlike the stored
                // properties. Every assignment reaches the server, even one with the current
                // value.
                using (var transactionScope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else  {
                                // Only the server holds the value, so nothing local is updated
                                // after the call.
                                GetChannel().set_QuantityUnlimited_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("Recipe:bool QuantityUnlimited: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commits the write before the business-rule hook runs.
                    transactionScope.Commit();
                }
                
                // Called outside the using block, so the rule check runs after the scope has been
                // committed and disposed. It is skipped when an exception escapes the loop.
                OnBusinessRuleCheckSetQuantityUnlimited();
            }
        }

        /// <summary>
        /// 
        /// Get the type of the Board2 conveyor lane. This is just opposite of the Board1 Conveyor Lane selected.
        /// 
        /// 
        /// </summary>
        /// <value>ConveyorLaneType<value>
        [DefaultValue(ConveyorLaneType.RightLane)]
        [Documentation("Get the type of the Board2 conveyor lane. This is just opposite of the Board1 Conveyor Lane selected.")]
        [Model(false)]
        public ConveyorLaneType ConveyorLane2 {
            // Read-only and fetched from the server on every access; there is no setter here.
            get {
                // Undefined is returned if the loop exits without a successful read.
                ConveyorLaneType returnValue = ConveyorLaneType.Undefined;
                int retries = 0;
                
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else  {
                            // The int from the service is cast straight to ConveyorLaneType. C#
                            // does not check that it matches a defined member.
                            returnValue = ((ConveyorLaneType)(GetChannel().get_ConveyorLane2_Int_Long(OID_Long)));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                    } catch (Exception ex) {
                        Logger.DoLog("Recipe:ProxyBizTypes.ConveyorLaneType ConveyorLane2: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                return returnValue;
            }
        }

        /// <summary>
        /// Model(false) groups LotSizeBoards with QuantityUnlimited and ConveyorLane2: its value is
        /// fetched from the server rather than held in a field. Unlike them, it has no DefaultValue
        /// or Documentation attribute.
        /// </summary>
        [Model(false)]
        public int LotSizeBoards {
            get {
                // 0 is what the getter returns if the loop ends without a successful read.
                int returnValue = 0;
                int retries = 0;
                
                while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        } else  {
                            // Read on each access; nothing is cached between calls.
                            returnValue = GetChannel().get_LotSizeBoards_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                    } catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                    } catch (Exception ex) {
                        Logger.DoLog("Recipe:int LotSizeBoards: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                return returnValue;
            }
            
            set {
                // Writes straight through in its own transaction, with no cached value and no
                // rollback entry. Unlike QuantityUnlimited, no business-rule check follows the
                // commit.
                using (var transactionScope = new TransactionScope(SessionInstance)) {
                    int retries = 0;
                    
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            } else  {
                                // The int is passed as given, with no local range check.
                                GetChannel().set_LotSizeBoards_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("Recipe:int LotSizeBoards: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    
                    // Commits the lot size write once the loop has ended without an exception.
                    transactionScope.Commit();
                }
            }
        }
        

        #endregion
    }
}



#pragma warning restore 1591, 1570
