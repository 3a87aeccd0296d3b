#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Logging = Cyretix.As.Oib.Common.Proxy.Logging;


    /// <summary>
    /// Component.<br/>
    /// It stores all the data of a component
    /// - It describes attributes such as the action properties, the 
    /// default reserve type (according to the component), 
    /// its comment, the validation mode and so on.<br/>
    /// </summary>
    [Serializable]
    [SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Barcode> _fieldBarcodes;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, FeederOffset> _fieldReserveTypes;
        /// <summary>
        /// Starts as 3 = 1 | 2, so Glue and Place read true and all other action flags read false
        /// on a new instance. This matches the DefaultValue(true) on Glue and Place.
        /// </summary>
        private int _fieldActionProperties = 3;
        private int _fieldComponentsPerReel;
        private int _fieldMaxSetupCount = 10;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode _fieldValidationMode;
        private int _fieldNumberOfRepicks = 3;
        private bool _fieldRejectFeeder;
        private bool _fieldDippingActive;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType _fieldDefaultReserveType;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        private int _fieldPitch;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType _fieldComponentType;
        private bool _fieldShortageTracking;
        private bool _fieldOrientationCheckByOperator;
        private bool _fieldMeasurePickupPositionPerPick;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
        private bool _fieldScanIndividualBarcode;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling _fieldAlternativeTrackHandling = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling.UseAlternativeTrackAutomatically;
        private AlternativeComponentShapeDefinitions _fieldAlternativeComponentShapeDefinitions;
        private ElectricalEntity _fieldElectricalEntity;
        private ElectricalVerificationHandling _fieldElectricalVerificationHandling;
        private bool _fieldVerifyElectrical;
        private FrontBacksideOffsetMeasurement _fieldFrontBacksideOffsetMeasurement;
        private CrackedDieInspection _fieldCrackedDieInspection;
        private bool _fieldScanIndividualBarcodeOnBottom;
        private PickupRejectRateHandling _fieldIndividualPickupRejectRateHandling;
        private bool _fieldAutomaticPitchLearning;
        private int _fieldAutomaticPitchLearningCycle = 500;
        private PeriodSettings _fieldAutomaticOrientationCheckSettings;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ProcessingStep> _fieldAdditionalProcessingSteps;
        private ComponentShape _fieldComponentShape;
        private readonly Coupler _fieldComponentShapeId = new Coupler();
        private ActivationMode _fieldOrientationCheckMode = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode.Manual;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType _fieldEffectiveDefaultReserveType;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType _fieldEffectiveDefaultFeederType;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType _fieldDefaultFeederType;

        /// <summary>
        /// This property is the specific comment inherited from the base class <see cref="IIdentity.UserText"/>.<br/>
        /// For more information about <see cref="IIdentity"/> see the description of the <see cref="Object"/>
        /// class.<br/>
        /// </summary>
        public string Comment
        {
            get
            {
                // Returns null instead of throwing when there is no Identity. The setter has no
                // such guard.
                return Identity?.UserText;
            }
            set
            {
                // WARNING: this may throw a NullReference Exception when Identity == null
                Identity.UserText = value;
            }
        }

        /// <summary>
        /// If this value is set to true then this component will be skipped on all machines in the line
        /// that support the Omit property. Other machines will return an alarm.
        /// <br/>
        /// This member is equivalent to the ActionProperties[COProperties.Omit] property.<br/>
        /// Default is false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify the Omit Action Property")]
        [Model(false)]
        public bool Omit
        {
            get
            {
                // Omit is bit 32 of ActionProperties. Each flag property reads and writes one bit
                // only, so the other flags are kept. For example, 3 with Omit set becomes 35, and
                // cleared goes back to 3.
                return (ActionProperties & 32) != 0;
            }
            set
            {
                // This is a read followed by a write of ActionProperties, not a single atomic
                // step. Two flag setters running at once on the same instance can lose one of the
                // changes.
                if (value)
                {
                    ActionProperties = ActionProperties | 32;
                }
                else
                {
                    ActionProperties = ActionProperties & ~32;
                }
            }
        }

        /// <summary>
        /// If this value is set to true then the feeder, which takes this package, does not include
        /// local coplanarity measurement.<br/>
        /// This member is equivalent to the ActionProperties[COProperties.CoplanarModule] property.<br/>
        /// Default = false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify the CoplanarModule Action Property")]
        [Model(false)]
        public bool CoplanarModule
        {
            get
            {
                // CoplanarModule is bit 8.
                return (ActionProperties & 8) != 0;
            }
            set
            {
                if (value)
                {
                    ActionProperties = ActionProperties | 8;
                }
                else
                {
                    ActionProperties = ActionProperties & ~8;
                }
            }
        }

        /// <summary>
        /// Specifies whether the component is supposed to be polarized or not. Non polarized
        /// indicates to the machine, that the component is not protected against reverse mounting
        /// in the header gripper and/or that there are no orientation marks on the component.
        /// Therefore a component must be assigned with this attribute, if the component does not
        /// have the same length and breadth. These components must be mounted with the pin 1 to
        /// the left, otherwise severe damaged might be the consequence.<br/> 
        /// This member is equivalent to the Properties[adbbCOProperties.PROPERTY_NONPOLARIZED] property.<br/>
        /// Default = false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify the NonPolarized Action Property")]
        [Model(false)]
        public bool NonPolarized
        {
            get
            {
                // NonPolarized is bit 128, the highest flag bit used here. The action flags
                // together span 1 to 255.
                return (ActionProperties & 128) != 0;
            }
            set
            {
                if (value)
                {
                    ActionProperties = ActionProperties | 128;
                }
                else
                {
                    ActionProperties = ActionProperties & ~128;
                }
            }
        }

        /// <summary>
        /// This value specifies how the application shall treat the glue action of a given package.<br/>
        /// Here the developer can choose to clear the Glue flag from the package.
        /// Clearing the Glue may be a requirement for a package which will not handle the diptray.
        /// This member is equivalent to the ActionProperties properties of <see cref="COProperties.Glue"/>.<br/>
        /// Default = true.
        /// </summary>
        [DefaultValue(true)]
        [Documentation("Specify the Glue Action Property")]
        [Model(false)]
        public bool Glue
        {
            get
            {
                // Glue is bit 1. It is set in the initial value 3.
                return (ActionProperties & 1) != 0;
            }
            set
            {
                if (value)
                {
                    ActionProperties = ActionProperties | 1;
                }
                else
                {
                    ActionProperties = ActionProperties & ~1;
                }
            }
        }

        /// <summary>
        /// This property specifies if a component after pickup will be disposed instead of placed
        /// on the PCB.<br/>
        /// The parameter can also be set with ActionProperties = ActionProperties | <see cref="COProperties.Dispose"/>.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify the Dispose Action Property")]
        [Model(false)]
        public bool DisposeComponent
        {
            get
            {
                // DisposeComponent is bit 4. It is a separate bit from Place (bit 2), so both can
                // be set at once. This class does not keep them exclusive.
                return (ActionProperties & 4) != 0;
            }
            set
            {
                if (value)
                {
                    ActionProperties = ActionProperties | 4;
                }
                else
                {
                    ActionProperties = ActionProperties & ~4;
                }
            }
        }

        /// <summary>
        /// This property specifies that an external component reference line will be measured.<br/>
        /// This member is equivalent to the Properties[adbbCOProperties.PROPERTY_MEASURE_CRDL] property.<br/>
        /// Default = false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify the MeasureCRDL Action Property")]
        [Model(false)]
        public bool MeasureCRDL
        {
            get
            {
                // MeasureCRDL is bit 16.
                return (ActionProperties & 16) != 0;
            }
            set
            {
                if (value)
                {
                    ActionProperties = ActionProperties | 16;
                }
                else
                {
                    ActionProperties = ActionProperties & ~16;
                }
            }
        }

        /// <summary>
        /// This property specifies that an external component reference line will be rotated.<br/>
        /// This member is equivalent to the Properties[adbbCOProperties.PROPERTY_ROTATE_CRDL] property.<br/>
        /// Default = false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify the RotateCRDL Action Property")]
        [Model(false)]
        public bool RotateCRDL
        {
            get
            {
                // RotateCRDL is bit 64.
                return (ActionProperties & 64) != 0;
            }
            set
            {
                if (value)
                {
                    ActionProperties = ActionProperties | 64;
                }
                else
                {
                    ActionProperties = ActionProperties & ~64;
                }
            }
        }

        /// <summary>
        /// This property specifies whether the component will be placed on the PCB (true) or disposed of
        /// (false).<br/>
        /// This member is equivalent to the Properties[adbbCOProperties.PROPERTY_PLACE] property.<br/>
        /// Default = true.
        /// </summary>
        [DefaultValue(true)]
        [Documentation("Specify the Place Action Property")]
        [Model(false)]
        public bool Place
        {
            get
            {
                // Place is bit 2. It is set in the initial value 3.
                return (ActionProperties & 2) != 0;
            }
            set
            {
                if (value)
                {
                    ActionProperties = ActionProperties | 2;
                }
                else
                {
                    ActionProperties = ActionProperties & ~2;
                }
            }
        }

        /// <summary>
        /// This property requires additional camera subsystems (Trace and/or Splicedetect).<br/>
        /// This member is a shorthand replacement for <see cref='ValidationMode'/>.<br/>
        /// Default = false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify whether any Validation Modes are enabled")]
        [Model(false)]
        public bool Validate
        {
            get
            {
                // Any mode other than None counts as validating, including plain Check. Modes
                // outside the listed four read false.
                switch (ValidationMode)
                {
                    case ValidationMode.Check:
                    case ValidationMode.WithSplicedetect:
                    case ValidationMode.WithTrace:
                    case ValidationMode.WithTraceAndSplicedetect:
                        return true;
                    default:
                        return false;                        
                }
            }
            set
            {
                // Turning Validate on keeps an existing trace or splice mode. Only None or Check
                // becomes Check, so a finer mode is never downgraded.
                if (value)
                {
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithSplicedetect:
                        case ValidationMode.WithTrace:
                        case ValidationMode.WithTraceAndSplicedetect:
                            // Already specify the validation mode
                            break;
                        default:
                            ValidationMode = ValidationMode.Check;
                            break;
                    }
                }
                else
                {
                    // Turning Validate off drops every validation mode, trace and splice detection
                    // included. WithTrace and WithSpliceDetection both read false afterwards.
                    ValidationMode = ValidationMode.None;
                }
            }
        }

        /// <summary>
        /// Splice Detection is a careful human inspection for badly spliced tapes has become the standard application for traces.
        /// This application only applies to taped components, such as leaded components and surface-mount devices (SMDs). 
        /// Undetected splice errors can cause protracted shortage downtimes and possibly damage to the placement machine; 
        /// detecting errors before they occur improves line efficiency.
        /// Typically, Traceability is used to detect errors that fall into four categories:
        /// Missing Ratch: The splice seam is not present in the tape or can only be guessed; it is therefore impossible for the 
        /// mounting head to identify the splice point. During placement, the mounting head may pick up the tape adhesive and
        /// therefore drop the component, become damaged, or stay in mid-air (which is more likely in the case of heavier 
        /// components).
        /// Torn Splice: The presence of only one splice half or tear of the carrier tape dramatically increases the risk that the
        /// mounting head will fail to detect or pick up available components. The risk of material damage is increased because 
        /// the component is no longer properly seated in the tape compartment and may turn over.
        /// Tape Mismatch: The tape's pocket pitch pattern differs from that of the last tape. At a minimum, the reel(s) in question
        /// must be examined to verify that the right tape is being used. In a worst-case scenario, the mounting head could 
        /// suffer serious damage if components are assigned to the wrong reel. It may also place a part that was too large for the
        /// tape compartment. Another difference becomes apparent when an identical tape has a different pocket width pattern. The
        /// mounting head places the components incorrectly, dragging the placement path out of alignment.
        /// Missing Tape: New magazines with empty tape space can cause problems when attaching the lead of a tape.
        /// Therefore, it is essential that each tape compartment holds a component and that leading tape is included.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify whether Splice Detection is enabled")]
        [Model(false)]
        public bool WithSpliceDetection
        {
            get
            {
                // True for both modes that include splice detection. Check alone reads false.
                switch (ValidationMode)
                {
                    case ValidationMode.WithSplicedetect:
                        return true;
                    case ValidationMode.WithTraceAndSplicedetect:
                        return true;
                    default:
                        return false;
                }
            }
            set
            {
                if (value)
                {
                    // Splice detection is added on top of the current mode. Trace is kept by
                    // moving to WithTraceAndSplicedetect. None and Check become WithSplicedetect.
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithSplicedetect:
                        case ValidationMode.WithTraceAndSplicedetect:
                            // Already specify the validation mode
                            break;
                        case ValidationMode.WithTrace:
                            // Just add the splice detection
                            ValidationMode = ValidationMode.WithTraceAndSplicedetect;
                            break;
                        default:
                            ValidationMode = ValidationMode.WithSplicedetect;
                            break;
                    }
                }
                else
                {
                    // Clearing splice detection keeps trace. A splice-only mode falls back to
                    // Check, not None, so Validate still reads true. None and WithTrace are left
                    // as they are, and any other mode, Check included, ends as Check.
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithTraceAndSplicedetect:
                            ValidationMode = ValidationMode.WithTrace;
                            break;
                        case ValidationMode.WithSplicedetect:
                            ValidationMode = ValidationMode.Check;
                            break;
                        case ValidationMode.None:
                        case ValidationMode.WithTrace:
                            // do nothing
                            break;
                        default:
                            ValidationMode = ValidationMode.Check;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Trace scans the feedholes to see that they're in column and verifies that the tape is the correct type and width
        /// for the parts being placed. It is most commonly used with machines that place either high-value components or
        /// components that require an orientation check. Generic trace checks for feedholes in the tape and verifies that the
        /// tape isn't missing, is in the wrong place, or lacking about a meter (or more) of empty tape at the end of the reel. This
        /// function is called Magazine Empty inspection in some machines and should be implemented with SpliceDetection
        /// and Datamatrix reels. When the end of the reel is reached, the system continues to scan a few meters of tape to confirm
        /// that there are no missing components in empty pockets at the end of the tape.
        /// <br/>
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify whether Trace is enabled")]
        [Model(false)]
        public bool WithTrace
        {
            get
            {
                // True for both modes that include trace.
                switch (ValidationMode)
                {
                    case ValidationMode.WithTrace:
                        return true;
                    case ValidationMode.WithTraceAndSplicedetect:
                        return true;
                    default:
                        return false;
                }
            }
            set
            {
                if (value)
                {
                    // This mirrors WithSpliceDetection. Splice detection is kept by moving to
                    // WithTraceAndSplicedetect, and None or Check become WithTrace.
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithTraceAndSplicedetect:
                        case ValidationMode.WithTrace:
                            // Already specify the validation mode
                            break;
                        case ValidationMode.WithSplicedetect:
                            // Just add the trace
                            ValidationMode = ValidationMode.WithTraceAndSplicedetect;
                            break;
                        default:
                            ValidationMode = ValidationMode.WithTrace;
                            break;
                    }
                }
                else
                {
                    // Clearing trace keeps splice detection. Trace-only falls back to Check, not
                    // None, so Validate stays true. None and WithSplicedetect stay unchanged.
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithTraceAndSplicedetect:
                            ValidationMode = ValidationMode.WithSplicedetect;
                            break;
                        case ValidationMode.WithTrace:
                            ValidationMode = ValidationMode.Check;
                            break;
                        case ValidationMode.None:
                        case ValidationMode.WithSplicedetect:
                            // do nothing
                            break;
                        default:
                            ValidationMode = ValidationMode.Check;
                            break;
                    }
                }
            }
        }
        /// ********************************************************************
        /// Methods
        /// ********************************************************************
        #region Private methods region

                #region Deprecated feeder methods
        #region FeederType Wrappers

        /// <summary>
        /// This property specifies the default feeder type for a component. This means that<br/>
        /// the feeder with that name is used most often to put the assigned component.<br/>
        /// This is a wrapper for setting <see cref="DefaultReserveType"/><br/>
        /// For new features like reserve types, please use <see cref="DefaultReserveType"/>
        /// for more offset types.
        /// </summary>
        [Obsolete("Please use DefaultReserveType instead")]
        public IFeederType DefaultFeederTypeObject
        {
            get
            {
                return DefaultFeederType;
            }

            set
            {
                DefaultFeederType = value;
            }
        }

        /// <summary>
        /// This property specifies the default reserve type for a component. This means that<br/>
        /// the reserve type with that name is used most often to put the assigned component.<br/>
        /// <br/>
        /// For new features please use <see cref="DefaultReserveType"/> instead of <see cref="DefaultReserveTypeObject"/>.
        /// </summary>
        [Obsolete("Please use DefaultReserveType instead")]
        public IReserveType DefaultReserveTypeObject
        {
            get
            {
                return DefaultReserveType;
            }

            set
            {
                DefaultReserveType = value;
            }
        }

        /// <summary>
        /// This property specifies the default feeder type for a component. This means that<br/>
        /// the feeder with that name is used most often to put the assigned component.<br/>
        /// This is a wrapper for setting <see cref="DefaultReserveType"/><br/>
        /// For new features like reserve types, please use <see cref="DefaultReserveType"/>
        /// for more offset types.
        /// </summary>
        [Obsolete("Please use DefaultReserveType instead")]
        public IFeederType DefaultFeederType
        {
            get
            {
                // Get the default reserve type and convert it
                // to a FeederType
                return DefaultReserveType?.ToFeederType();
            }

            set
            {
                // A null value, or one that does not convert to a reserve type, is ignored. The
                // previous default reserve type is kept, and no exception is raised.
                IReserveType reserveType = value?.ToReserveType();

                if (reserveType != null)
                {
                    // Set the default reserve type
                    DefaultReserveType = reserveType;
                }
            }
        }

        /// <summary>
        /// This property gives the name of the default feeder type, if it is a named object.<br/>
        /// Setting this property has no effect.
        /// </summary>
        [Obsolete("Use DefaultReserveType instead")]
        public string DefaultFeederShortName
        {
            get
            {
                // Null when there is no default feeder type or it is not a NamedObjectBase.
                return (DefaultFeederType as NamedObjectBase)?.Name;
            }

            // The setter is empty on purpose: the name always comes from DefaultFeederType.
            set
            {
            }
        }
        #endregion
        /// <summary>
        /// Use this method to map the given package to a reserve type
        /// and set some needed attributes/parameters.
        /// </summary>
        /// <param name="reserveType">The object in which this package shall be put in.</param>
        public void AssignReserveType(IReserveType reserveType)
        {
            // Each call creates a new FeederOffset bound to this component's session, so two
            // assignments never share an offset object.
            AssignReserveType(reserveType, new FeederOffset(SessionInstance));
        }

        /// <summary>
        /// Use this method to map the given package to a reserve type and set the feeder offset.
        /// </summary>
        /// <param name="reserveType">The reserve type to which this package shall be mapped to.</param>
        /// <param name="spOffset">The offset object defining min/max/def values for this type.</param>
        public void AssignReserveType(IReserveType reserveType, FeederOffset spOffset)
        {
            // The reserve type is the dictionary key. How a duplicate key is handled depends on
            // DictionaryProxy.Add.
            ReserveTypes.Add(reserveType, spOffset);
        }

        /// <summary>
        /// This method allows you to modify the action property of a package.
        /// This has to be done carefully since some bit combinations are not valid.
        /// </summary>
        /// <param name="ActionPropertyValue">The bit you want to alter</param>
        private void OnSetActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// This method allows you to modify the action property of a package.
        /// This has to be done carefully since some bit combinations are not valid.
        /// </summary>
        /// <param name="ActionPropertyValue">The bit you want to remove</param>
        private void OnUnsetActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// This method allows you to modify the action property of a package.
        /// This has to be done carefully since some bit combinations are not valid.
        /// </summary>
        /// <param name="ActionPropertyValue">The bit you want to toggle</param>
        private void OnToggleActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
        {
            BusinessRuleReload();
        }
        /// <summary>
        /// This method reloads the business rules after a package was removed from a reserve type.
        /// </summary>
        /// <param name="reserveType"></param>
        private void OnRemovePackageBusinessRuleCheck(IReserveType reserveType)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// This method is called to reload the current object and all related sub objects. Only the component
        /// itself is set to be reloaded. If a failure occurs and the transaction is rolled back, the
        /// component will be automatically refreshed the next time the <see cref="ISession.Save()"/>
        /// or the Commit method of the <see cref="TransactionScope"/> is called.
        /// </summary>
        private void OnBusinessRuleCheckSetDefaultFeederType()
        {
            // This reloads at once, and also registers the component so it is reloaded again if
            // the transaction is rolled back. Without the second call, a rollback would leave
            // stale local values.
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// This method is called to reload the current object and all related sub objects. Only the component
        /// itself is set to be reloaded. If a failure occurs and the transaction is rolled back, the
        /// component will be automatically refreshed the next time the <see cref="ISession.Save()"/>
        /// or the Commit method of the <see cref="TransactionScope"/> is called.
        /// </summary>
        private void OnBusinessRuleCheckSetDefaultReserveType()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// This method is called to reload the current object and all related sub objects. Only the component
        /// itself is set to be reloaded. If a failure occurs and the transaction is rolled back, the
        /// component will be automatically refreshed the next time the <see cref="ISession.Save()"/>
        /// or the Commit method of the <see cref="TransactionScope"/> is called.
        /// </summary>
        private void OnBusinessRuleCheckSetDefaultFeederTypeObject()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// This method is called to reload the current object and all related sub objects. Only the component
        /// itself is set to be reloaded. If a failure occurs and the transaction is rolled back, the
        /// component will be automatically refreshed the next time the <see cref="ISession.Save()"/>
        /// or the Commit method of the <see cref="TransactionScope"/> is called.
        /// </summary>
        private void OnBusinessRuleCheckSetDefaultReserveTypeObject()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// This method is called to reload the current object and all related sub objects. Only the component
        /// itself is set to be reloaded. If a failure occurs and the transaction is rolled back, the
        /// component will be automatically refreshed the next time the <see cref="ISession.Save()"/>
        /// or the Commit method of the <see cref="TransactionScope"/> is called.
        /// </summary>
        private void OnBusinessRuleCheckSetDefaultFeederShortName()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// The property gives access to an array of strings including the short names of all <see cref="TrayFeederType"/>'s.<br/>
        /// This can be done also on the <see cref="FeederType"/> level.
        /// </summary>
        public ArrayList TrayFeederListShortName
        {
            get
            {
                // A new list is built on every read, and each read queries the session twice. Tray
                // feeder names come first, then matrix tray feeder names.
                ArrayList trayFeederShortNameList = new ArrayList();

                foreach (Identity trayFeederTypeIdentity in SessionInstance.GetIdentities("TrayFeederType:*"))
                {
                    trayFeederShortNameList.Add(trayFeederTypeIdentity.Name);
                }
                foreach (Identity matrixTrayFeederTypeIdentity in SessionInstance.GetIdentities("MatrixTrayFeederType:*"))
                {
                    trayFeederShortNameList.Add(matrixTrayFeederTypeIdentity.Name);
                }

                return trayFeederShortNameList;
            }
        }
        #endregion
        #region Remove method region

        /// <summary>
        /// This method removes a package alternative from the specified reserve type
        /// </summary>
        /// <param name="reserveType">The reserve type specification</param>
        public void RemovePackage(IReserveType reserveType)
        {
            try
            {
                // The cast and OID read happen before any transaction or lock. A null reserveType
                // or one that is not an ObjectBase fails here, and the outer catch logs and
                // rethrows it.
                long alternativeReserveTypeOID = ((ObjectBase)reserveType).OID_Long;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int reliabilityCounter = 0;
                    // The lock is held for the whole retry loop, network waits included. Other
                    // calls that take LockObject on this instance wait until the loop ends.
                    lock (LockObject)
                    {
                        // The loop ends either by break after a successful call, or when
                        // reliabilityCounter reaches MaxNumberOfRetryAttempts. scope.Commit runs
                        // after the loop in both cases.
                        while (reliabilityCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the service is neither alive nor initializing, the server
                                // call is skipped. ForceCheckAlive gets the counter by reference
                                // so it can advance it, and continue re-tests the loop condition.
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliabilityCounter);
                                    continue;
                                }
                                GetChannel().RemovePackage_Long(OID_Long, alternativeReserveTypeOID);
                                // A successful call marks the service alive again, so later calls
                                // skip the alive check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException Cex)
                            {
                                // Only communication and socket errors go to the retry helper.
                                // Other exceptions leave the loop at once and reach the outer
                                // catch.
                                ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException Sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Sex, SessionInstance);
                            }
                        } // while
                    }
                    scope.Commit();
                }
                // The business rules are reloaded only after the transaction scope has been
                // committed and disposed, so the reload sees the removal.
                OnRemovePackageBusinessRuleCheck(reserveType);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("Component.RemovePackage(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                // The exception is rethrown after logging, so callers still see the original
                // failure.
                throw;
            }
        }

        /// <summary>
        /// This method checks if a specific action property is true/false.
        /// </summary>
        /// <param name="actionPropertyValue">The action property to check</param>
        /// <returns>True if the specified action property is true; otherwise false.</returns>
        public bool IsActionPropertyValue(COProperties actionPropertyValue)
        {
            // For a value that combines several bits, this returns true if any one of them is set,
            // not all of them.
            return (ActionProperties & (int)actionPropertyValue) != 0 ? true : false;
        }
        #endregion

                #region adding and removing reserve type methods

        /// <summary>
        /// This method is responsible for reloading the offset value
        /// added for a reserve type of the component.
        /// </summary>
        /// <param name="args"></param>
        private void OnReserveTypesAddingBusinessRuleCheck(DictionaryChangeArgs args)
        {
            // just to reload the offset type
            ((FeederOffset)args.Value).Reload();
        }

        /// <summary>
        /// This method is responsible for updating the reserve types of the machine
        /// and removing the related offset value.
        /// </summary>
        /// <param name="args"></param>
        private void OnReserveTypesRemovingBusinessRuleCheck(DictionaryChangeArgs args)
        {
            BusinessRuleReload();
        }
        #endregion

        #region IDeserializationCallback implementation
        /// <summary>
        /// The order matters: the session is set first because the cache registration below needs
        /// _session. Parents are restored last, after the object is registered.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            //Setting session instance to current session
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are added to the session's static object cache, keyed by OID.
            if (_session != null
                && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Setting the parents after deserialization from the cache
            SetParentsAfterDeserialization();
        }

        #endregion

        #endregion

        /// <overloads>
        ///  Creates a new instance on a temporary Folder.
        ///  <para>When Session SessionClient.All is used there will be more than one temporary Folder available.
        /// To decide for which one the Component constructor should be called, either the parameterless
        /// constructor or one of the Folder-tagged constructors should be used.</para>
        /// When connecting to a single machine Session the parameterless constructor is sufficient.
        /// </overloads>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component()
        {
            // Every constructor uses the same retry pattern as RemovePackage. The one difference
            // is that any other exception is logged and rethrown from inside the loop, which ends
            // construction.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int reliabilityCounter = 0;
                lock (LockObject)
                {
                    while (reliabilityCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliabilityCounter);
                                continue;
                            }
                            // The temporary folder is looked up on each attempt, inside the retry,
                            // so a communication failure here is retried as well.
                            long folderOID = SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long;
                            // The server creates the object first. LoadData then fills this proxy
                            // from the returned data, so this instance is only usable after a
                            // successful attempt.
                            LoadData(GetChannel().CreateFromFolder_Long(folderOID));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException Cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException Sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.DoLog("Component(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                } // lock (LockObject)
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates a new instance on a Folder.
        /// </summary>
        /// <param name="folder">The folder where this new object will be saved to.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component(Folder folder)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int reliabilityCounter = 0;
                lock (LockObject)
                {
                    while (reliabilityCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliabilityCounter);
                                continue;
                            }
                            // A null folder throws NullReferenceException here. It is caught by
                            // the general catch, logged and rethrown.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException Cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException Sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.DoLog("Component(ProxyBiz.Folder folder): Got exception!", Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                } // lock (LockObject)
                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance on a temporary folder
        /// with the specified identity.
        /// </summary>
        /// <param name="strName">The name of the new object.</param>
        /// <param name="strUserText">The text of the new object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component(string strName, string strUserText)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int reliabilityCounter = 0;
                lock (LockObject)
                {
                    while (reliabilityCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliabilityCounter);
                                continue;
                            }
                            long folderOID = SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long;
                            // Name and user text are passed to the server unchanged. This code
                            // does not validate them.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException Cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException Sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.DoLog("Component(string strName,string strUserText): Got exception!", Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                } // lock (LockObject)
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates the component in the given folder with the given name and user text, using the
        /// same retry loop as the other constructors.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component(Folder folder, string strName, string strUserText)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int reliabilityCounter = 0;
                lock (LockObject)
                {
                    while (reliabilityCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliabilityCounter);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException Cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException Sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.DoLog("Component(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                } // lock (LockObject)
                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance on a Folder
        /// with the specified identity.
        /// </summary>
        /// <param name="folder">The Folder where the new Component shall be saved to.</param>
        /// <param name="strName">The name of the new Component.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component(Folder folder, string strName)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int reliabilityCounter = 0;
                lock (LockObject)
                {
                    while (reliabilityCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliabilityCounter);
                                continue;
                            }
                            // Only the name is sent. The user text is left to whatever the server
                            // assigns.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException Cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException Sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref reliabilityCounter, Sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.DoLog("Component(ProxyBiz.Folder folder,string strName): Got exception!", Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                } // lock (LockObject)
                scope.Commit();
            }
        }
    }
}

#pragma warning restore 1591
