/*
 * Defines a SOAP message contract that carries setup-center event reports in its body, alongside a
 * factory location and a UTC timestamp. Each non-default constructor takes one report object,
 * passes the shared action string to the EventContractBase constructor, and stores the report in
 * its matching body property. Every other report property stays null. The two feeder constructors
 * also take a flag that chooses between a regular and an "Instant" property for the same report
 * type. Because all report properties have public setters, a caller can fill more than one.
 * ToString then lists every non-null one after the base description, FactoryLocation and
 * TimeStamp, for debugging.
 */
namespace Cyretix.As.Oib.ValvirioSetupCenter.Contracts.Message
{
    using System;
    using System.ServiceModel;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

    /// <summary>
    /// The 'message' which is sent as a SOAP body.
    /// The message contains only one property or field - the payload. 
    /// </summary>
    [MessageContract(WrapperNamespace = Namespace)]
    public class SetupCenterEventDataRequest : EventContractBase
    {
        /// <summary>
        /// XML namespace for the body members declared below. The new modifier marks it as hiding
        /// any inherited member named Namespace, so unqualified uses of Namespace inside this class
        /// bind to this private value. Changing it moves every body element of this contract into a
        /// different namespace, which senders and receivers of the message must agree on.
        /// </summary>
        private new const string Namespace = "http://www.setupcenter.example/OIB/2008/05/SetupCenter/Contracts/Message";

        /// <summary>
        /// Action string that every constructor in this class hands to the base constructor,
        /// whichever report is carried. It differs from the action string that
        /// SpliceChainSplitReportRequest passes.
        /// </summary>
        private const string SetupCenterEventDataRequestAction = "VALVIRIO_OIB_SetupCenter_NotifyNew";

        /// <summary>
        /// Creates a request with no report: every report property is null, FactoryLocation is null
        /// and TimeStamp holds the UTC time of construction. A caller using this constructor must
        /// assign at least one report property itself, otherwise ToString shows no report fragment.
        /// </summary>
        public SetupCenterEventDataRequest()
            : base(SetupCenterEventDataRequestAction)
        {
        }

        /// <summary>
        /// constructor is used to track FeederPlaced/FeederPlacedinstantly
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport feederPlacedReport, bool isInstant)
            : base(SetupCenterEventDataRequestAction)
        {
            // The flag only picks the target property: true stores the report in
            // InstantFeederPlacedReport, false stores it in FeederPlacedReport, and the other
            // property stays null. The same report type therefore travels under a different body
            // element name depending on the flag.
            if (isInstant)
            {
                InstantFeederPlacedReport = feederPlacedReport;
            }
            else
            {
                FeederPlacedReport = feederPlacedReport;
            }
        }

        /// <summary>
        /// constructor is used to track FeederRemoved/FeederRemovedinstantly
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport feederRemovedReport, bool isInstant)
            : base(SetupCenterEventDataRequestAction)
        {
            // Same choice as the placed-feeder constructor: true fills InstantFeederRemovedReport,
            // false fills FeederRemovedReport, and the unused one stays null.
            if (isInstant)
            {
                InstantFeederRemovedReport = feederRemovedReport;
            }
            else
            {
                FeederRemovedReport = feederRemovedReport;
            }
        }

        /// <summary>
        /// Like every single-argument constructor below, this stores the argument in exactly one
        /// property without a null check. Passing null yields a request whose report properties are
        /// all null.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.LockStateChangedReport lockStateChangedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            LockStateChangedReport = lockStateChangedReport;
        }

        /// <summary>
        /// The argument is stored in MaterialMovedReport, the property of the same report type.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialMovedReport movedMaterialReport)
            : base(SetupCenterEventDataRequestAction)
        {
            MaterialMovedReport = movedMaterialReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialReorderReport reorderReport)
            : base(SetupCenterEventDataRequestAction)
        {
            MaterialReorderReport = reorderReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MessagesReceivedReport messagesReceivedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            MessagesReceivedReport = messagesReceivedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupActiveReport newSetupActiveReport)
            : base(SetupCenterEventDataRequestAction)
        {
            NewSetupActiveReport = newSetupActiveReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingQuantityChangedReport packagingQuantityChangedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PackagingQuantityChangedReport = packagingQuantityChangedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitConsumedReport consumedPackagingUnitsReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PackagingUnitConsumedReport = consumedPackagingUnitsReport;
        }

        /// <summary>
        /// Whatever the parameter is called, the value lands in PackagingUnitCreatedReport, the
        /// property whose type matches the argument.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitCreatedReport consumedPackagingUnitsReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PackagingUnitCreatedReport = consumedPackagingUnitsReport;
        }

        /// <summary>
        /// Stores the report in PackagingUnitDeletedReport; the created, consumed and updated
        /// packaging properties are left null.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitDeletedReport deletedPackagingUnitsReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PackagingUnitDeletedReport = deletedPackagingUnitsReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitUpdatedReport updatedPackagingUnitsReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PackagingUnitUpdatedReport = updatedPackagingUnitsReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SetupChangedReport setupChangedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            SetupChangedReport = setupChangedReport;
        }

        /// <summary>
        /// The report goes to the SpliceChainSplitReport member, which uses the same element name
        /// and namespace string as SpliceChainSplitReportRequest's Resource member, but this
        /// request is sent with a different action string.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport spliceChainSplitReport)
            : base(SetupCenterEventDataRequestAction)
        {
            SpliceChainSplitReport = spliceChainSplitReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TablePlacedReport tablePlacedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            TablePlacedReport = tablePlacedReport;
        }

        /// <summary>
        /// Table placed and table removed are separate properties, so one request built through a
        /// constructor carries only one of them.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableRemovedReport tableRemovedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            TableRemovedReport = tableRemovedReport;
        }

        /// <summary>
        /// The recipe, printer and configuration reports below follow the same one-argument
        /// pattern. Their body members carry no explicit Name, so each element is named after its
        /// property.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport newRecipeActiveReport)
            : base(SetupCenterEventDataRequestAction)
        {
            NewRecipeActiveReport = newRecipeActiveReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport printerConsumablesUpdateReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterConsumablesUpdatedReport = printerConsumablesUpdateReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterRecipeVerifiedReport printerRecipeVerifiedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterRecipeVerifiedReport = printerRecipeVerifiedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport printerMaterialVerifiedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterMaterialVerifiedReport = printerMaterialVerifiedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport printerToolVerifiedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterToolVerifiedReport = printerToolVerifiedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialUnverifiedReport printerMaterialUnverifiedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterMaterialUnverifiedReport = printerMaterialUnverifiedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolUnverifiedReport printerToolUnverifiedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterToolUnverifiedReport = printerToolUnverifiedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverOpenedReport printerCoverOpenedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterCoverOpenedReport = printerCoverOpenedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverClosedReport printerCoverClosedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterCoverClosedReport = printerCoverClosedReport;
        }

        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCapabilitiesChangedReport printerCapabilitiesChangedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterCapabilitiesChangedReport = printerCapabilitiesChangedReport;
        }

        /// <summary>
        /// This is the property that the obsolete ComponentLevelIndicatorThresholdChangedReport
        /// points callers to.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ConfigurationChangedReport configurationChangedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            ConfigurationChangedReport = configurationChangedReport;
        }
        
        /// <summary>
        /// Last non-obsolete constructor. Like all the others, it leaves FactoryLocation null and
        /// TimeStamp at construction time.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupControlDataRequestedReport newSetupControlDataRequestedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            NewSetupControlDataRequestedReport = newSetupControlDataRequestedReport;
        }

        /// <summary>
        /// Marked Obsolete, so callers outside an obsolete context get a compiler warning. The
        /// report is still stored, and because its property remains a body member, it is still part
        /// of the message when set.
        /// </summary>
        [Obsolete]
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ComponentLevelIndicatorThresholdChangedReport componentLevelIndicatorThresholdChangedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            ComponentLevelIndicatorThresholdChangedReport = componentLevelIndicatorThresholdChangedReport;
        }

        /// <summary>
        /// Obsolete in the same way as the threshold constructor: callers are warned, but the
        /// stored report is still a body member and still appears in ToString.
        /// </summary>
        [Obsolete]
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterDeviceStateChangedReport printerDeviceStateChangedReport)
            : base(SetupCenterEventDataRequestAction)
        {
            PrinterDeviceStateChangedReport = printerDeviceStateChangedReport;
        }

        /// <summary>
        /// TableRemovedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "TableRemovedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableRemovedReport TableRemovedReport { get; set; }

        /// <summary>
        /// TablePlacedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "TablePlacedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TablePlacedReport TablePlacedReport { get; set; }

        /// <summary>
        /// SpliceChainSplitReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "SpliceChainSplitReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport SpliceChainSplitReport { get; set; }

        /// <summary>
        /// SetupChangedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "SetupChangedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SetupChangedReport SetupChangedReport { get; set; }

        /// <summary>
        /// PackagingUnitUpdatedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "PackagingUnitUpdatedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitUpdatedReport PackagingUnitUpdatedReport { get; set; }

        /// <summary>
        /// PackagingUnitDeletedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "PackagingUnitDeletedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitDeletedReport PackagingUnitDeletedReport { get; set; }

        /// <summary>
        /// PackagingUnitCreatedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "PackagingUnitCreatedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitCreatedReport PackagingUnitCreatedReport { get; set; }

        /// <summary>
        /// PackagingUnitConsumedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "PackagingUnitConsumedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitConsumedReport PackagingUnitConsumedReport { get; set; }

        /// <summary>
        /// PackagingQuantityChangedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "PackagingQuantityChangedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingQuantityChangedReport PackagingQuantityChangedReport { get; set; }

        /// <summary>
        /// NewSetupActiveReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "NewSetupActiveReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupActiveReport NewSetupActiveReport { get; set; }

        /// <summary>
        /// MessagesReceivedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "MessagesReceivedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MessagesReceivedReport MessagesReceivedReport { get; set; }

        /// <summary>
        /// MaterialReorderReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "MaterialReorderReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialReorderReport MaterialReorderReport { get; set; }

        /// <summary>
        /// MaterialMovedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "MaterialMovedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialMovedReport MaterialMovedReport { get; set; }

        /// <summary>
        /// LockStateChangedReport
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "LockStateChangedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.LockStateChangedReport LockStateChangedReport { get; set; }

        /// <summary>
        /// FeederRemovedReport
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "FeederRemovedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport FeederRemovedReport { get; set; }

        /// <summary>
        /// FeederPlacedReport
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "FeederPlacedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport FeederPlacedReport { get; set; }

        /// <summary>
        /// Body element for a FeederRemovedReport created with isInstant true. It shares the report
        /// type with FeederRemovedReport but has its own element name, so the two cases appear
        /// under different elements in the body.
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "InstantFeederRemovedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport InstantFeederRemovedReport { get; set; }

        /// <summary>
        /// Counterpart for FeederPlacedReport values created with isInstant true. It has no
        /// summary, but it takes part in serialization and ToString like every other report
        /// property.
        /// </summary>
        [MessageBodyMember(Namespace = Namespace, Name = "InstantFeederPlacedReport")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport InstantFeederPlacedReport { get; set; }

        /// <summary>
        /// NewRecipeActiveReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport NewRecipeActiveReport { get; set; }
        
        /// <summary>
        /// PrinterConsumablesUpdatedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport PrinterConsumablesUpdatedReport { get; set; }

        /// <summary>
        /// PrinterRecipeVerifiedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterRecipeVerifiedReport PrinterRecipeVerifiedReport { get; set; }
        
        /// <summary>
        /// PrinterMaterialVerifiedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport PrinterMaterialVerifiedReport { get; set; }

        /// <summary>
        /// PrinterToolVerifiedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport PrinterToolVerifiedReport { get; set; }

        /// <summary>
        /// PrinterMaterialUnverifiedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialUnverifiedReport PrinterMaterialUnverifiedReport { get; set; }

        /// <summary>
        /// PrinterToolUnverifiedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolUnverifiedReport PrinterToolUnverifiedReport { get; set; }

        /// <summary>
        /// PrinterCoverOpenedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverOpenedReport PrinterCoverOpenedReport { get; set; }

        /// <summary>
        /// PrinterCoverClosedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverClosedReport PrinterCoverClosedReport { get; set; }

        /// <summary>
        /// PrinterCapabilitiesChangedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCapabilitiesChangedReport PrinterCapabilitiesChangedReport { get; set; }

        /// <summary>
        /// ConfigurationChangedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ConfigurationChangedReport ConfigurationChangedReport { get; set; }

        /// <summary>
        /// NewSetupControlDataRequestedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupControlDataRequestedReport NewSetupControlDataRequestedReport { get; set; }
        
        /// <summary>
        /// Please use the ConfigurationChangedReport property for SetupCenter >= 8.1
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        [Obsolete("Please use the ConfigurationChangedReport property for SetupCenter >= 8.1")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ComponentLevelIndicatorThresholdChangedReport ComponentLevelIndicatorThresholdChangedReport { get; set; }

        /// <summary>
        /// PrinterDeviceStateChangedReport payload
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        [Obsolete]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterDeviceStateChangedReport PrinterDeviceStateChangedReport { get; set; }

        /// <summary>
        /// A public field rather than a property, still serialized as a body member in the same
        /// namespace. WCF orders body members that have no Order value alphabetically, so the
        /// position of a declaration here does not set its position in the body. No constructor
        /// assigns this field, so it stays null unless the caller sets it before sending.
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public string FactoryLocation;
        /// <summary>
        /// The field initializer runs whenever a constructor runs, so the value is the UTC creation
        /// time of the object, not the time the message is sent. Callers that want a different time
        /// must overwrite it.
        /// </summary>
        [MessageBodyMember(Namespace = Namespace)]
        public DateTime TimeStamp = DateTime.UtcNow;

        /// <summary>
        /// Gets a proper string for debugging purpose only
        /// </summary>
        /// <returns>a soap body message string</returns>
        public override string ToString()
        {
            // The text is built up step by step. Whatever was appended before an exception is
            // still returned by the final line.
            StringBuilder info = new StringBuilder();
            // Any exception thrown while describing the base or a report is swallowed by the empty
            // catch below. ToString therefore does not throw from these steps, and the result may
            // stop at the failing fragment.
            try
            {
                // The base description comes first. It is joined with the separator and handed to
                // the helper as the format text itself.
                info.AppendFormatSafe(base.ToString() + ", ");
                // FactoryLocation and TimeStamp are appended unconditionally, even when the
                // location is null, and always before any report fragment.
                info.AppendFormatSafe(" FactoryLocation: '{0}', ", FactoryLocation);
                info.AppendFormatSafe(" UTC TimeStamp: '{0}', ", TimeStamp);
                // Each report fragment is added only when its property is non-null, in this fixed
                // order. The order starts with the two obsolete reports and the instant feeder
                // reports and does not follow declaration order. For example, a request built with
                // the FeederPlacedReport constructor and isInstant false passes only the
                // FeederPlacedReport test. Its text is the base part, the two fixed fragments and
                // that one report fragment.
                if (this.ComponentLevelIndicatorThresholdChangedReport != null)
                {
                    info.AppendFormatSafe(" ComponentLevelIndicatorThresholdChangedReport: '{0}'", ComponentLevelIndicatorThresholdChangedReport);
                }
                // The obsolete printer device report is still read here, so a request built with
                // its obsolete constructor still shows the report in the debug text.
                if (this.PrinterDeviceStateChangedReport != null)
                {
                    info.AppendFormatSafe(" PrinterDeviceStateChangedReport: '{0}'", PrinterDeviceStateChangedReport);
                }
                // Instant and regular feeder reports are tested separately. A caller that sets
                // both through the setters sees both fragments.
                if (this.InstantFeederPlacedReport != null)
                {
                    info.AppendFormatSafe(" InstantFeederPlacedReport: '{0}'", InstantFeederPlacedReport);
                }
                if (this.InstantFeederRemovedReport != null)
                {
                    info.AppendFormatSafe(" InstantFeederRemovedReport: '{0}'", InstantFeederRemovedReport);
                }
                // The regular feeder reports follow the instant ones, then come the lock,
                // material, message, setup, packaging, splice and table reports.
                if (this.FeederPlacedReport != null)
                {
                    info.AppendFormatSafe(" FeederPlacedReport: '{0}'", FeederPlacedReport);
                }
                if (this.FeederRemovedReport != null)
                {
                    info.AppendFormatSafe(" FeederRemovedReport: '{0}'", FeederRemovedReport);
                }
                if (this.LockStateChangedReport != null)
                {
                    info.AppendFormatSafe(" LockStateChangedReport: '{0}'", LockStateChangedReport);
                }
                if (this.MaterialMovedReport != null)
                {
                    info.AppendFormatSafe(" MaterialMovedReport: '{0}'", MaterialMovedReport);
                }
                if (this.MaterialReorderReport != null)
                {
                    info.AppendFormatSafe(" MaterialReorderReport: '{0}'", MaterialReorderReport);
                }
                if (this.MessagesReceivedReport != null)
                {
                    info.AppendFormatSafe(" MessagesReceivedReport: '{0}'", MessagesReceivedReport);
                }
                if (this.NewSetupActiveReport != null)
                {
                    info.AppendFormatSafe(" NewSetupActiveReport: '{0}'", NewSetupActiveReport);
                }
                if (this.PackagingQuantityChangedReport != null)
                {
                    info.AppendFormatSafe(" PackagingQuantityChangedReport: '{0}'", PackagingQuantityChangedReport);
                }
                if (this.PackagingUnitConsumedReport != null)
                {
                    info.AppendFormatSafe(" PackagingUnitConsumedReport: '{0}'", PackagingUnitConsumedReport);
                }
                if (this.PackagingUnitCreatedReport != null)
                {
                    info.AppendFormatSafe(" PackagingUnitCreatedReport: '{0}'", PackagingUnitCreatedReport);
                }
                if (this.PackagingUnitDeletedReport != null)
                {
                    info.AppendFormatSafe(" PackagingUnitDeletedReport: '{0}'", PackagingUnitDeletedReport);
                }
                if (this.PackagingUnitUpdatedReport != null)
                {
                    info.AppendFormatSafe(" PackagingUnitUpdatedReport: '{0}'", PackagingUnitUpdatedReport);
                }
                if (this.SetupChangedReport != null)
                {
                    info.AppendFormatSafe(" SetupChangedReport: '{0}'", SetupChangedReport);
                }
                if (this.SpliceChainSplitReport != null)
                {
                    info.AppendFormatSafe(" SpliceChainSplitReport: '{0}'", SpliceChainSplitReport);
                }
                if (this.TablePlacedReport != null)
                {
                    info.AppendFormatSafe(" TablePlacedReport: '{0}'", TablePlacedReport);
                }
                if (this.TableRemovedReport != null)
                {
                    info.AppendFormatSafe(" TableRemovedReport: '{0}'", TableRemovedReport);
                }
                // The printer, recipe and configuration reports come last. Here the consumables
                // report is tested before the recipe report, the reverse of their declaration
                // order.
                if (this.PrinterConsumablesUpdatedReport != null)
                {
                    info.AppendFormatSafe(" PrinterConsumablesUpdateReport: '{0}'", PrinterConsumablesUpdatedReport);
                }
                if (this.NewRecipeActiveReport != null)
                {
                    info.AppendFormatSafe(" NewRecipeActiveReport: '{0}'", NewRecipeActiveReport);
                }
                if (this.PrinterRecipeVerifiedReport != null)
                {
                    info.AppendFormatSafe(" PrinterRecipeVerifiedReport: '{0}'", PrinterRecipeVerifiedReport);
                }
                if (this.PrinterMaterialVerifiedReport != null)
                {
                    info.AppendFormatSafe(" PrinterMaterialVerifiedReport: '{0}'", PrinterMaterialVerifiedReport);
                }
                if (this.PrinterToolVerifiedReport != null)
                {
                    info.AppendFormatSafe(" PrinterToolVerifiedReport: '{0}'", PrinterToolVerifiedReport);
                }
                if (this.PrinterMaterialUnverifiedReport != null)
                {
                    info.AppendFormatSafe(" PrinterMaterialUnverifiedReport: '{0}'", PrinterMaterialUnverifiedReport);
                }
                if (this.PrinterToolUnverifiedReport != null)
                {
                    info.AppendFormatSafe(" PrinterToolUnverifiedReport: '{0}'", PrinterToolUnverifiedReport);
                }
                if (this.PrinterCoverOpenedReport != null)
                {
                    info.AppendFormatSafe(" PrinterCoverOpenedReport: '{0}'", PrinterCoverOpenedReport);
                }
                if (this.PrinterCoverClosedReport != null)
                {
                    info.AppendFormatSafe(" PrinterCoverClosedReport: '{0}'", PrinterCoverClosedReport);
                }
                if (this.PrinterCapabilitiesChangedReport != null)
                {
                    info.AppendFormatSafe(" PrinterCapabilitiesChangedReport: '{0}'", PrinterCapabilitiesChangedReport);
                }
                if (this.ConfigurationChangedReport != null)
                {
                    info.AppendFormatSafe(" ConfigurationChangedReport: '{0}'", ConfigurationChangedReport);
                }
                // This is the last check. A report property added to the class appears in this
                // output only if a matching check is added in this block.
                if (this.NewSetupControlDataRequestedReport != null)
                {
                    info.AppendFormatSafe(" NewSetupControlDataRequestedReport: '{0}'", NewSetupControlDataRequestedReport);
                }
            }
            catch
            {
                //there is no special need to catch the exceptions on this side
            }

            // Returns the accumulated text. On an early exception, it holds only the fragments
            // appended before the failure.
            return info.ToString();
        }
    }
}
