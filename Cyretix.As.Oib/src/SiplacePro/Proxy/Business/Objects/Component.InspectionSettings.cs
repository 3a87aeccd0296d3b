/*
 * Exposes part of a component's inspection and pickup settings as properties of a proxy whose
 * values live on a server. The getters return locally held fields without a server call. The
 * exception is ComponentShape, which resolves its object from a stored coupler id on first read.
 * Each setter compares the new value with the current field, opens a TransactionScope on the
 * session, takes LockObject, and then loops on GetChannel() calls until one succeeds or retryCount
 * reaches the session's MaxNumberOfRetryAttempts. For the primitive properties, the old value goes
 * to RollbackManager and the field is overwritten only after the channel call returns, so a
 * throwing call leaves the local value as it was.
 */
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The definition of a component. This is the entry point for the pickup configuration of the component.
    /// </summary>
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// Gets/sets the scanIndividualBarcode
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Switch the scanning of the individual bar code on and off. In order to use this feature a barcode fiducial needs to be assigned to the feeder offset.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ScanIndividualBarcode
        {
            // Reads the locally held value only. No channel call is made, so the result is
            // whatever the last successful setter, or whatever code filled the field, left there.
            get
            {
                return this._fieldScanIndividualBarcode;
            }
            set
            {
                // An unchanged value returns at once, with no transaction, lock or server round
                // trip. For example, assigning true while the field already holds true does
                // nothing.
                if (this._fieldScanIndividualBarcode != value)
                {
                    // The scope wraps the lock and the whole retry loop. Commit below is reached
                    // only on normal exit. An exception leaving this using block skips Commit and
                    // goes straight to disposal.
                    using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                    {
                        // The counter is passed by ref to the ReliableChannelHelper calls, which
                        // are the only steps here that can move it toward the limit. A successful
                        // attempt leaves through break instead.
                        int retryCount = 0;
                        // The lock is taken inside the transaction and held across every attempt.
                        // Setters that lock the same LockObject therefore cannot interleave their
                        // channel calls, rollback records and field writes.
                        lock (this.LockObject)
                        {
                            // If MaxNumberOfRetryAttempts is zero, the body never runs and control
                            // goes directly to Commit with the field unchanged.
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // An attempt is made while the service is marked alive, or
                                    // while the session is initializing whatever that flag says.
                                    // Otherwise the pass goes to ForceCheckAlive instead of the
                                    // channel.
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // The server is called first. If this call throws, neither
                                        // RollbackManager nor the field has been touched, so the
                                        // proxy keeps the last value the server accepted.
                                        this.GetChannel().set_ScanIndividualBarcode_Long(base.OID_Long, value);
                                        // Receives the old value, read before the next line
                                        // overwrites it, keyed by the property id and this
                                        // component.
                                        RollbackManager.Set(this._fieldScanIndividualBarcode, PropertyId.Component_ScanIndividualBarcode, this);
                                        this._fieldScanIndividualBarcode = value;
                                        // A call that returned shows the service is reachable, so
                                        // the flag is set back to true for later calls on this
                                        // session.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        // The service is neither alive nor initializing. The
                                        // helper gets retryCount by ref, so these passes also take
                                        // part in bounding the loop.
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    // Communication failures are handed to the helper with the
                                    // counter and are not rethrown here, so the loop goes round
                                    // for another attempt.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex2)
                                {
                                    // Socket failures take the same path as communication
                                    // failures: the helper records them against retryCount and the
                                    // loop continues.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
                                }
                                catch (System.Exception exception)
                                {
                                    // Any other exception is logged with this property's name and
                                    // rethrown. This leaves the lock and the using block without
                                    // reaching Commit, and with the field unchanged.
                                    Logger.DoLog("Component:bool ScanIndividualBarcode: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Reached after a successful break, or when the loop condition fails
                        // because the counter reached the limit.
                        tscope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the alternativeComponentShapeDefinitions
        /// </summary>
        [Documentation("Contains all information regarding alternative component shapes.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public AlternativeComponentShapeDefinitions AlternativeComponentShapeDefinitions
        {
            // There is no setter, so the composite instance itself cannot be replaced through this
            // property. Callers work on the returned object.
            get
            {
                return this._fieldAlternativeComponentShapeDefinitions;
            }
        }

        /// <summary>
        /// Gets the electricalEntity
        /// </summary>
        [Documentation("Electrical characteristics.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public ElectricalEntity ElectricalEntity
        {
            // Returns the held composite reference directly, without a server call.
            get
            {
                return this._fieldElectricalEntity;
            }
        }

        /// <summary>
        /// Gets the electricalVerificationHandling
        /// </summary>
        [Documentation("Comprises all attributes which are need to handle the electrical verification of a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public ElectricalVerificationHandling ElectricalVerificationHandling
        {
            // Read-only composite: the reference cannot be reassigned here, only read.
            get
            {
                return this._fieldElectricalVerificationHandling;
            }
        }

        /// <summary>
        /// Gets/sets the verifyElectrical
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Switches the electrical verification on and off.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool VerifyElectrical
        {
            get
            {
                return this._fieldVerifyElectrical;
            }
            set
            {
                // The same sequence as ScanIndividualBarcode. The server call is
                // set_VerifyElectrical_Long and the rollback key is Component_VerifyElectrical.
                if (this._fieldVerifyElectrical != value)
                {
                    using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // The server call precedes the rollback record and the
                                        // field write, so a throw here leaves VerifyElectrical as
                                        // it was.
                                        this.GetChannel().set_VerifyElectrical_Long(base.OID_Long, value);
                                        RollbackManager.Set(this._fieldVerifyElectrical, PropertyId.Component_VerifyElectrical, this);
                                        this._fieldVerifyElectrical = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
                                }
                                catch (System.Exception exception)
                                {
                                    // Only exceptions other than communication and socket failures
                                    // reach this log and rethrow, which ends the setter without
                                    // Commit.
                                    Logger.DoLog("Component:bool VerifyElectrical: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the FrontBacksideOffsetMeasurement
        /// </summary>
        [Documentation("Allows offset measurement of the top and bottom outlines of dies that are placed with high precision")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public FrontBacksideOffsetMeasurement FrontBacksideOffsetMeasurement
        {
            get
            {
                // Returns the stored reference, which may be null if the field was never filled.
                return this._fieldFrontBacksideOffsetMeasurement;
            }
        }

        /// <summary>
        /// Gets the CrackedDieInspection
        /// </summary>
        [Documentation("Activate and control the feature 'Cracked Die Inspection'")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public CrackedDieInspection CrackedDieInspection
        {
            get
            {
                // A plain field read with no lazy loading, unlike ComponentShape below.
                return this._fieldCrackedDieInspection;
            }
        }

        /// <summary>
        /// Gets/sets the alternativeTrackHandling
        /// </summary>
        [DefaultValue(AlternativeTrackHandling.UseAlternativeTrackAutomatically)]
        [Documentation("Specifies how the station should use alternative feeder tracks.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public AlternativeTrackHandling AlternativeTrackHandling
        {
            get
            {
                return this._fieldAlternativeTrackHandling;
            }
            set
            {
                // The current value is compared with Equals rather than !=. For two values of the
                // same enum type both give the same result, so an unchanged member still skips the
                // server.
                if (!this._fieldAlternativeTrackHandling.Equals(value))
                {
                    using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // The enum crosses the channel as its underlying int. For
                                        // example, a member whose numeric value is 2 is sent as 2,
                                        // regardless of its name.
                                        this.GetChannel().set_AlternativeTrackHandling_Int_Long(base.OID_Long, (int)value);
                                        // The rollback record keeps the enum-typed old value, not
                                        // the int that was sent to the server.
                                        RollbackManager.Set(this._fieldAlternativeTrackHandling, PropertyId.Component_AlternativeTrackHandling, this);
                                        this._fieldAlternativeTrackHandling = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    // A communication error is counted through the helper and
                                    // retried, exactly as in the boolean setters.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
                                }
                                catch (System.Exception exception)
                                {
                                    // The log text names the property and its enum type, which
                                    // separates this failure from the other setters' entries.
                                    Logger.DoLog("Component:ProxyBizTypes.AlternativeTrackHandling AlternativeTrackHandling: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets the scanIndividualBarcodeOnBottom
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Switches the scanning of a barcode on the bottom side by the component camera. In order to use this feature the component shape must have a barcode feature lead group defined.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ScanIndividualBarcodeOnBottom
        {
            get
            {
                return this._fieldScanIndividualBarcodeOnBottom;
            }
            set
            {
                // Follows the ScanIndividualBarcode pattern, with
                // set_ScanIndividualBarcodeOnBottom_Long as the server call.
                if (this._fieldScanIndividualBarcodeOnBottom != value)
                {
                    using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // If this call throws, the bottom-side flag and its
                                        // rollback record stay untouched.
                                        this.GetChannel().set_ScanIndividualBarcodeOnBottom_Long(base.OID_Long, value);
                                        RollbackManager.Set(this._fieldScanIndividualBarcodeOnBottom, PropertyId.Component_ScanIndividualBarcodeOnBottom, this);
                                        this._fieldScanIndividualBarcodeOnBottom = value;
                                        // A successful write marks the service alive again before
                                        // break ends the retry loop.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
                                }
                                catch (System.Exception exception)
                                {
                                    Logger.DoLog("Component:bool ScanIndividualBarcodeOnBottom: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the individualPickupRejectRateHandling
        /// </summary>
        [Documentation("Defines when pickup reject rate errors and warnings are issued at the station.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public PickupRejectRateHandling IndividualPickupRejectRateHandling
        {
            get
            {
                return this._fieldIndividualPickupRejectRateHandling;
            }
        }

        /// <summary>
        /// Gets/sets the automaticPitchLearning
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Activates the automatic learning of tape pitches (setting will be ignored for other tapes than 8 mm and 4 mm).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool AutomaticPitchLearning
        {
            get
            {
                return this._fieldAutomaticPitchLearning;
            }
            set
            {
                // Same pattern: an equal value skips everything, and a changed one opens a
                // transaction and locks.
                if (this._fieldAutomaticPitchLearning != value)
                {
                    using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // The new flag is sent to the server as given. The field
                                        // changes only after the call returns.
                                        this.GetChannel().set_AutomaticPitchLearning_Long(base.OID_Long, value);
                                        // The prior flag is recorded under
                                        // Component_AutomaticPitchLearning before it is replaced.
                                        RollbackManager.Set(this._fieldAutomaticPitchLearning, PropertyId.Component_AutomaticPitchLearning, this);
                                        this._fieldAutomaticPitchLearning = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
                                }
                                catch (System.Exception exception)
                                {
                                    Logger.DoLog("Component:bool AutomaticPitchLearning: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets the automaticPitchLearningCycle
        /// </summary>
        [RangeValue(50, 5000)]
        [DefaultValue(500)]
        [Documentation("Defines the count of cycles which is used to learn the pitch.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int AutomaticPitchLearningCycle
        {
            get
            {
                return this._fieldAutomaticPitchLearningCycle;
            }
            set
            {
                // The value is compared and sent as a plain int. Even a one-cycle change, such as
                // 500 to 501, costs a full transaction and server round trip.
                if (this._fieldAutomaticPitchLearningCycle != value)
                {
                    using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // The int goes over the channel with the component's
                                        // OID_Long as the key.
                                        this.GetChannel().set_AutomaticPitchLearningCycle_Long(base.OID_Long, value);
                                        // Receives the previous cycle count, read before the
                                        // assignment on the next line.
                                        RollbackManager.Set(this._fieldAutomaticPitchLearningCycle, PropertyId.Component_AutomaticPitchLearningCycle, this);
                                        this._fieldAutomaticPitchLearningCycle = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
                                }
                                catch (System.Exception exception)
                                {
                                    Logger.DoLog("Component:int AutomaticPitchLearningCycle: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commits whether the loop ended through break or because retryCount
                        // reached the attempt limit.
                        tscope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets the automaticOrientationCheckSettings
        /// </summary>
        [Documentation("Defines when the automatic orientation check (Pin1 recognition) should be executed.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public PeriodSettings AutomaticOrientationCheckSettings
        {
            get
            {
                // Returns the aggregated child as held. It may be null when no settings are
                // attached.
                return this._fieldAutomaticOrientationCheckSettings;
            }
            set
            {
                // With no current settings, the block runs even when value is also null, so
                // assigning null over null still sends a cleared reference to the server.
                // Otherwise Equals decides whether anything is sent.
                if (this._fieldAutomaticOrientationCheckSettings == null || !this._fieldAutomaticOrientationCheckSettings.Equals(value))
                {
                    // Runs before the transaction and lock are opened, so the value's session is
                    // checked before any server state is touched.
                    base.ValidateObjectSessionInstances(value);
                    using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        // A replaced child is removed from the sub-object cache
                                        // and loses its parent link before the new one is
                                        // attached. With no current child there is nothing to
                                        // detach.
                                        if (this._fieldAutomaticOrientationCheckSettings != null && this._fieldAutomaticOrientationCheckSettings != value)
                                        {
                                            this._fieldAutomaticOrientationCheckSettings.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if (value != null)
                                        {
                                            // Only the child's OID crosses the channel, wrapped as
                                            // a nullable long. The null branch below uses the same
                                            // method with no value.
                                            this.GetChannel().set_AutomaticOrientationCheckSettings_Long(base.OID_Long, new long?(value.OID_Long));
                                            // The rollback record gets the previous child, which
                                            // may be null, keyed by
                                            // Component_AutomaticOrientationCheckSettings.
                                            RollbackManager.Set(this._fieldAutomaticOrientationCheckSettings, PropertyId.Component_AutomaticOrientationCheckSettings, this);
                                            this._fieldAutomaticOrientationCheckSettings = value;
                                            // The field already holds the new object, so it is
                                            // parented to this component and then added to its
                                            // sub-object cache. This mirrors the detach step done
                                            // for the old child.
                                            this._fieldAutomaticOrientationCheckSettings.SetParent(this, false, true);
                                            this._fieldAutomaticOrientationCheckSettings.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // default(long?) is null, which is how this call
                                            // clears the aggregate reference on the server.
                                            this.GetChannel().set_AutomaticOrientationCheckSettings_Long(base.OID_Long, default(long?));
                                            RollbackManager.Set(this._fieldAutomaticOrientationCheckSettings, PropertyId.Component_AutomaticOrientationCheckSettings, this);
                                            // Clearing needs no SetParent or cache step, since the
                                            // old child was already detached above.
                                            this._fieldAutomaticOrientationCheckSettings = null;
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
                                }
                                catch (System.Exception exception)
                                {
                                    // This log line covers failures from the detach, attach and
                                    // channel steps alike.
                                    Logger.DoLog("Component:ProxyBiz.PeriodSettings AutomaticOrientationCheckSettings: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the additionalProcessingSteps
        /// </summary>
        [Documentation("Specifies if additional processing steps are needed")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ProcessingStep", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ProcessingStepCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ProcessingStep> AdditionalProcessingSteps
        {
            get
            {
                // Returns the collection instance itself. Without a setter the list reference
                // cannot be swapped through this property, only its contents worked on.
                return this._fieldAdditionalProcessingSteps;
            }
        }

        /// <summary>
        /// Gets/sets the componentShape
        /// </summary>
        [Documentation("This object property links to a ComponentShape object, which describes the geometry of a component and provides pickup information.  Use this type of link to maintain a live connection to a component shape.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public ComponentShape ComponentShape
        {
            get
            {
                try
                {
                    // Lazy resolve: the coupler id can be loaded while the object is not. The
                    // first read fetches or creates the shape and caches it in the field, so later
                    // reads skip the helper. With no loaded id, the getter returns null.
                    if (this._fieldComponentShape == null && this._fieldComponentShapeId.IsLoaded)
                    {
                        this._fieldComponentShape = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ComponentShape>(this.SessionInstance, this._fieldComponentShapeId);
                    }
                    return this._fieldComponentShape;
                }
                catch (System.Exception exception)
                {
                    // If resolution throws, the exception is logged and rethrown before any
                    // assignment, so the field stays null and the next read tries again.
                    Logger.DoLog("Component:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
            set
            {
                // An update needs a change and something to act on. For example, with the field
                // null, the id not loaded and value null, nothing happens. With the field null but
                // the id loaded, the block runs even for an equal shape, because the loaded shape
                // has not been resolved into the field.
                if ((this._fieldComponentShape == null || !this._fieldComponentShape.Equals(value)) && (this._fieldComponentShapeId.IsLoaded || value != null))
                {
                    // The new shape's session is checked before the transaction opens, as in the
                    // aggregate setter above.
                    base.ValidateObjectSessionInstances(value);
                    using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
                                    {
                                        if (value != null)
                                        {
                                            // The order is server, then coupler id, then rollback,
                                            // then field. The id is set to the new OID, so a later
                                            // lazy read resolves the same shape.
                                            this.GetChannel().set_ComponentShapeRef_Long(base.OID_Long, new long?(value.OID_Long));
                                            this._fieldComponentShapeId.SetOID(value.OID_Long, this.SessionInstance);
                                            // The rollback record gets the previously resolved
                                            // object. That is null if the getter never ran, even
                                            // when an id was loaded.
                                            RollbackManager.Set(this._fieldComponentShape, PropertyId.Component_ComponentShapeRef, this);
                                            this._fieldComponentShape = value;
                                        }
                                        else
                                        {
                                            // The null branch sends an empty nullable through
                                            // set_ComponentShape_Long rather than the Ref method
                                            // used for a non-null shape.
                                            this.GetChannel().set_ComponentShape_Long(base.OID_Long, default(long?));
                                            // OID 0 is written into the coupler so the local id
                                            // also points nowhere, matching the null sent to the
                                            // server.
                                            this._fieldComponentShapeId.SetOID(0L, this.SessionInstance);
                                            RollbackManager.Set(this._fieldComponentShape, PropertyId.Component_ComponentShapeRef, this);
                                            // Both branches key the rollback record as
                                            // Component_ComponentShapeRef, so clearing and linking
                                            // share one property id.
                                            this._fieldComponentShape = null;
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
                                }
                                catch (System.Exception exception)
                                {
                                    // The getter uses the same message text, so this log line
                                    // reads the same for read and write failures.
                                    Logger.DoLog("Component:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        tscope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the effectiveDefaultReserveType
        /// </summary>
        [Model(true)]
        public IReserveType EffectiveDefaultReserveType
        {
            get
            {
                // Exposed as an interface type and read-only. Unlike most properties here, it
                // carries no Documentation or PropertyStereoType attribute.
                return this._fieldEffectiveDefaultReserveType;
            }
        }

        /// <summary>
        /// Gets the effectiveDefaultFeederType
        /// </summary>
        [Model(true)]
        public IFeederType EffectiveDefaultFeederType
        {
            get
            {
                // Returns the cached field with no server call. This property has no setter, so
                // this code never changes the value.
                return this._fieldEffectiveDefaultFeederType;
            }
        }

    }
}
