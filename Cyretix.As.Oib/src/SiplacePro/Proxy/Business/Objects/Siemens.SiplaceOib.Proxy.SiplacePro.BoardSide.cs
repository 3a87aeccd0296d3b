/*
 * Keeps a local cache of one board side's settings and writes every change through to a remote
 * service. Getters only read cached fields. Each setter skips a value equal to the cached one,
 * opens a TransactionScope on the session, takes LockObject and calls the matching channel method
 * inside a bounded retry loop. Only after the remote call returns does a setter give the old value
 * to RollbackManager and overwrite its field, so the cache never holds a value the service did not
 * accept. The two collection properties have no setters, and ConveyorSupportTool keeps a coupler
 * id from which the referenced tool object is resolved on first read.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Commands;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Results;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Channels;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Primitives;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Values;
    using Cyretix.As.Oib.SiplacePro.Proxy.Helper;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        /// <summary>
        ///The sequence order of the production in case 2 board sides are produced.
        ///</summary>
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence.Undefined)]
        [ModelAttribute(true)]
        [DocumentationAttribute("The sequence order of the production in case 2 board sides are produced.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence ProductionSequence {
            // Returns the cached value with no remote call, so reading is cheap and works even
            // while the session is not alive.
            get {
                return this._fieldProductionSequence;
            }
            set {
                // Setting the value already cached returns here, so no transaction, lock, remote
                // call or rollback entry is produced for a no-op assignment.
                if (this._fieldProductionSequence.Equals(value)) {
                    return;
                }
                // The scope is committed only at the end of this block; if an exception escapes
                // the loop, the scope is disposed without Commit having been called.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    // cycleIndex is changed only by the helpers that receive it by ref, so they
                    // alone move the loop toward MaxNumberOfRetryAttempts, while a successful call
                    // leaves through break.
                    int cycleIndex = 0;
                    // The lock is held across the whole retry loop, including each remote call, so
                    // setters that share LockObject never interleave their channel call and cache
                    // update.
                    lock (this.LockObject) {
                        // If the attempts run out without a successful call, control falls out of
                        // the loop with the field unchanged, and the scope below is still
                        // committed.
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // A remote call is tried only while the session counts as alive or
                                // is still initializing; otherwise the else branch hands over to
                                // the liveness helper.
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // The enum is cast to its underlying int because the channel
                                    // method takes an int; the object id, parent id and server
                                    // object id tell the service which board side to change.
                                    this.GetChannel().set_ProductionSequence_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((int)(value)));
                                    // The previous value is recorded before the field is
                                    // overwritten and only after the remote call returned, so a
                                    // failed call leaves no rollback entry for a value the service
                                    // never received.
                                    this.RollbackManager.Set(this._fieldProductionSequence, PropertyId.BoardSide_ProductionSequence, this);
                                    this._fieldProductionSequence = value;
                                    // A completed call shows the service is reachable, so the flag
                                    // is set back to true for later calls on the same session.
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Leaving by break skips the remaining attempts, and execution
                                    // goes on to Commit.
                                    break;
                                }
                                else {
                                    // No call was made on this pass; the helper gets cycleIndex by
                                    // ref, so it can change the attempt count that ends the loop.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                // Communication faults are not rethrown; they go to the helper
                                // with the attempt counter, and the loop tries again while
                                // cycleIndex stays below the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                // Socket errors take the same retry path as communication faults
                                // rather than ending the setter.
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                // Any other exception is logged and rethrown, which leaves the
                                // loop, skips Commit and, if the channel call failed, keeps the
                                // cached field and the rollback record as they were.
                                Logger.DoLog("BoardSide:ProxyBizTypes.BoardSideProductionSequence ProductionSequence: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after a successful call or after the retry limit is used up, never
                    // after a rethrown exception.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        ///Selects the board side for PCB counting
        ///</summary>
        [ModelAttribute(true)]
        [DefaultValueAttribute(false)]
        [DocumentationAttribute("Selects the board side for PCB counting")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CountAsAssembledPCB {
            // Returns the cached flag; the remote value is not read again here.
            get {
                return this._fieldCountAsAssembledPCB;
            }
            set {
                // For example, assigning true while the field already holds true returns here with
                // no remote call.
                if (this._fieldCountAsAssembledPCB.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int cycleIndex = 0;
                    lock (this.LockObject) {
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // The bool goes to the channel as it is, without the int cast
                                    // that the enum properties need.
                                    this.GetChannel().set_CountAsAssembledPCB_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The old flag is stored under BoardSide_CountAsAssembledPCB
                                    // before the new one replaces it, keeping the same order as
                                    // the other setters.
                                    this.RollbackManager.Set(this._fieldCountAsAssembledPCB, PropertyId.BoardSide_CountAsAssembledPCB, this);
                                    this._fieldCountAsAssembledPCB = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("BoardSide:bool CountAsAssembledPCB: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits only when no exception was rethrown from the loop above.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        ///Determines the weight class of the board.
        ///</summary>
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass.Undefined)]
        [ModelAttribute(true)]
        [DocumentationAttribute("Determines the weight class of the board.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass BoardWeightClass {
            // Returns the cached weight class without asking the service.
            get {
                return this._fieldBoardWeightClass;
            }
            set {
                // Enum values compare by their underlying value, so assigning the cached class
                // again returns here.
                if (this._fieldBoardWeightClass.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int cycleIndex = 0;
                    lock (this.LockObject) {
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // The weight class travels to the service as its int value,
                                    // like ProductionSequence.
                                    this.GetChannel().set_BoardWeightClass_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((int)(value)));
                                    // RollbackManager receives the weight class held before this
                                    // set, recorded under BoardSide_BoardWeightClass.
                                    this.RollbackManager.Set(this._fieldBoardWeightClass, PropertyId.BoardSide_BoardWeightClass, this);
                                    this._fieldBoardWeightClass = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                // Logged with the property name so the failing setter can be told
                                // apart from the other setters that share this retry pattern.
                                Logger.DoLog("BoardSide:ProxyBizTypes.BoardWeightClass BoardWeightClass: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        ///Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.
        ///</summary>
        [DefaultValueAttribute(0)]
        [ModelAttribute(true)]
        [DocumentationAttribute("Defines the period in seconds after which time the fiducial has to be measured again by the st" +
            "ation. 0 means never.")]
        [RangeValue(0,9999)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FiducialMeasurementExpirationTime {
            // Returns the cached period in seconds; 0 stands for no repeated measurement, as the
            // attribute documentation states.
            get {
                return this._fieldFiducialMeasurementExpirationTime;
            }
            set {
                // For example, setting 0 while the field already holds 0 returns here with no
                // call.
                if (this._fieldFiducialMeasurementExpirationTime.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int cycleIndex = 0;
                    lock (this.LockObject) {
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // The 0 to 9999 range exists only as the RangeValue attribute;
                                    // this setter hands the int to the channel without checking
                                    // it.
                                    this.GetChannel().set_FiducialMeasurementExpirationTime_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The previous period is recorded under
                                    // BoardSide_FiducialMeasurementExpirationTime before the field
                                    // takes the new one.
                                    this.RollbackManager.Set(this._fieldFiducialMeasurementExpirationTime, PropertyId.BoardSide_FiducialMeasurementExpirationTime, this);
                                    this._fieldFiducialMeasurementExpirationTime = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("BoardSide:int FiducialMeasurementExpirationTime: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits after success or after the retry limit, as in the other setters.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        ///Determines if the board barcode label for this board side is located on the opposite side and has to be read by a barcode reader from below.
        ///</summary>
        [DefaultValueAttribute(false)]
        [ModelAttribute(true)]
        [DocumentationAttribute("Determines if the board barcode label for this board side is located on the opposite sid" +
            "e and has to be read by a barcode reader from below.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool BarcodeLocatedOnTheOtherSide {
            // Returns the cached flag with no remote call.
            get {
                return this._fieldBarcodeLocatedOnTheOtherSide;
            }
            set {
                if (this._fieldBarcodeLocatedOnTheOtherSide.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int cycleIndex = 0;
                    lock (this.LockObject) {
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // The flag is sent unchanged, and the service call must
                                    // succeed before the local cache is touched.
                                    this.GetChannel().set_BarcodeLocatedOnTheOtherSide_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldBarcodeLocatedOnTheOtherSide, PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide, this);
                                    // Updated only after the rollback record holds the old flag,
                                    // so the recorded value is the one in effect before this set.
                                    this._fieldBarcodeLocatedOnTheOtherSide = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("BoardSide:bool BarcodeLocatedOnTheOtherSide: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Not reached if a non-communication exception was rethrown inside the loop.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        ///List of fiducial placements which are used for height measurement and not for vision system.
        ///</summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [DocumentationAttribute("List of fiducial placements which are used for height measurement and not for vision sys" +
            "tem.")]
        [PropertyStereoType(PropertyType.Composite)]
        public FiducialList HeightMeasurementPoints {
            // Returns the list object held by this board side; there is no setter, so callers
            // change its contents through the list itself and cannot swap the reference.
            get {
                return this._fieldHeightMeasurementPoints;
            }
        }
        /// <summary>
        ///If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.
        ///</summary>
        [DefaultValueAttribute(false)]
        [ModelAttribute(true)]
        [DocumentationAttribute("If switched on all measurement points of the board side (including these on the subpane" +
            "ls) are measured even if no touchless placement is used.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool EnforceMeasureOfHeightMeasurementPoints {
            // Returns the cached flag without contacting the service.
            get {
                return this._fieldEnforceMeasureOfHeightMeasurementPoints;
            }
            set {
                if (this._fieldEnforceMeasureOfHeightMeasurementPoints.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int cycleIndex = 0;
                    lock (this.LockObject) {
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // The flag goes to the service first; only then are the
                                    // rollback record and the field updated.
                                    this.GetChannel().set_EnforceMeasureOfHeightMeasurementPoints_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldEnforceMeasureOfHeightMeasurementPoints, PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints, this);
                                    this._fieldEnforceMeasureOfHeightMeasurementPoints = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("BoardSide:bool EnforceMeasureOfHeightMeasurementPoints: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the scope once the loop ends without a rethrown exception.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        ///List of vacuum tools, where one of those has to be used in each production area where the board side is produced.
        ///</summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [DocumentationAttribute("List of vacuum tools, where one of those has to be used in each production area where t" +
            "he board side is produced.")]
        [CollectionType("VacuumToolSettings", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VacuumToolSettingsCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<VacuumToolSettings> VacuumToolList {
            // Returns the held collection proxy; with no setter, changes go through the ListProxy
            // instead of by replacing it.
            get {
                return this._fieldVacuumToolList;
            }
        }
        /// <summary>
        ///Determines how the dual gantry alignment has to be done.
        ///</summary>
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode.Default)]
        [ModelAttribute(true)]
        [DocumentationAttribute("Determines how the dual gantry alignment has to be done.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode {
            // Returns the cached alignment mode with no remote call.
            get {
                return this._fieldDualGantryAlignmentPositionCorrectionMode;
            }
            set {
                // Assigning the mode already cached returns here, so no transaction is opened.
                if (this._fieldDualGantryAlignmentPositionCorrectionMode.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int cycleIndex = 0;
                    lock (this.LockObject) {
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // The mode is sent as its int value, as for the other enum
                                    // properties.
                                    this.GetChannel().set_DualGantryAlignmentPositionCorrectionMode_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((int)(value)));
                                    // The old mode is stored under
                                    // BoardSide_DualGantryAlignmentPositionCorrectionMode before
                                    // the field changes.
                                    this.RollbackManager.Set(this._fieldDualGantryAlignmentPositionCorrectionMode, PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode, this);
                                    this._fieldDualGantryAlignmentPositionCorrectionMode = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                // The log message is split into two string literals only to fit
                                // the line; it reads as one text.
                                Logger.DoLog("BoardSide:ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPo" +
                                        "sitionCorrectionMode: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        ///Activates the custom vacuum tooling delay time.
        ///</summary>
        [DefaultValueAttribute(false)]
        [ModelAttribute(true)]
        [DocumentationAttribute("Activates the custom vacuum tooling delay time.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomVacuumToolingDelayTime {
            // Returns the cached flag without a remote call.
            get {
                return this._fieldUseCustomVacuumToolingDelayTime;
            }
            set {
                if (this._fieldUseCustomVacuumToolingDelayTime.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int cycleIndex = 0;
                    lock (this.LockObject) {
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // Sent as a bool; as in every setter here, a failed call
                                    // leaves the cached flag as it was.
                                    this.GetChannel().set_UseCustomVacuumToolingDelayTime_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The previous flag is stored under
                                    // BoardSide_UseCustomVacuumToolingDelayTime before the field
                                    // is overwritten.
                                    this.RollbackManager.Set(this._fieldUseCustomVacuumToolingDelayTime, PropertyId.BoardSide_UseCustomVacuumToolingDelayTime, this);
                                    this._fieldUseCustomVacuumToolingDelayTime = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("BoardSide:bool UseCustomVacuumToolingDelayTime: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits after success or after the retry limit is reached.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        ///A conveyor support tool which can be used to produce this board side.
        ///</summary>
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [DefaultValueAttribute((string)(null))]
        [DocumentationAttribute("A conveyor support tool which can be used to produce this board side.")]
        [PropertyStereoType(PropertyType.Coupler)]
        public ConveyorSupportToolType ConveyorSupportTool {
            get {
                try {
                    // The tool object is created on first read only when no object is cached and
                    // the coupler id is loaded; with no loaded id, null is returned.
                    if (((this._fieldConveyorSupportTool == null) 
                                && this._fieldConveyorSupportToolId.IsLoaded)) {
                        // The resolved object is stored, so later reads return the same instance
                        // without resolving again.
                        this._fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(this.SessionInstance, this._fieldConveyorSupportToolId);
                    }
                    // Null here means either no tool is referenced or the coupler id is not
                    // loaded.
                    return this._fieldConveyorSupportTool;
                }
                catch (Exception ex) {
                    // A failure while resolving the tool is logged and rethrown, so the caller
                    // sees the same exception.
                    Logger.DoLog("BoardSide:ProxyBiz.ConveyorSupportToolType ConveyorSupportTool: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set {
                // The equality test runs only when an object is cached; with nothing cached the
                // setter goes on even if value matches what the coupler id refers to.
                if ((
                            (this._fieldConveyorSupportTool != null) 
                            && this._fieldConveyorSupportTool.Equals(value))) {
                    return;
                }
                // Example: nothing cached, id not loaded and value null means there is nothing to
                // clear, so the setter returns; with the id loaded, the same null value goes on
                // and clears the reference.
                if (((this._fieldConveyorSupportToolId.IsLoaded == false) 
                            && (value == null))) {
                    return;
                }
                // Runs before any transaction or lock is taken, so if it throws, no remote call is
                // made and no rollback entry is written.
                this.ValidateObjectSessionInstances(value);
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int cycleIndex = 0;
                    lock (this.LockObject) {
                        while (cycleIndex < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)) {
                                    // A non-null value and a null value use different channel
                                    // methods: the Ref method receives the tool's object id, the
                                    // other method receives null.
                                    if ((value != null)) {
                                        // The tool is sent by its object id wrapped as a nullable
                                        // long, not as the object itself.
                                        this.GetChannel().set_ConveyorSupportToolRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, new long?(value.OID_Long));
                                        // The coupler id is updated before the rollback record, so
                                        // it already holds the new id when RollbackManager gets
                                        // the old object.
                                        this._fieldConveyorSupportToolId.SetOID(value.OID_Long, this.SessionInstance);
                                        // The old cached object is recorded, which is null when
                                        // the tool was never resolved by the getter.
                                        this.RollbackManager.Set(this._fieldConveyorSupportTool, PropertyId.BoardSide_ConveyorSupportToolRef, this);
                                        this._fieldConveyorSupportTool = value;
                                    }
                                    else {
                                        // Clearing calls the method without the Ref suffix with a
                                        // null argument.
                                        this.GetChannel().set_ConveyorSupportTool_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                        // 0 is written to the coupler id here, which is the value
                                        // the null branch stores for an absent tool.
                                        this._fieldConveyorSupportToolId.SetOID(0, this.SessionInstance);
                                        // Both branches record under the same property id, so
                                        // setting and clearing are tracked as one property.
                                        this.RollbackManager.Set(this._fieldConveyorSupportTool, PropertyId.BoardSide_ConveyorSupportToolRef, this);
                                        this._fieldConveyorSupportTool = null;
                                    }
                                    // Set in either branch once the remote call has returned.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cycleIndex);
                                }
                            }
                            catch (CommunicationException commException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, commException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException) {
                                ReliableChannelHelper.HandleCommunicationError(ref cycleIndex, sockException, this.SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("BoardSide:ProxyBiz.ConveyorSupportToolType ConveyorSupportTool: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits once the loop ends without a rethrown exception, matching the
                    // primitive setters.
                    transactionScope.Commit();
                }
            }
        }
    }
}
