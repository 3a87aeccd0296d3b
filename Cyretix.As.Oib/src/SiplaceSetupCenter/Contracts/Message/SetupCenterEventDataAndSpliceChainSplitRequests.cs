/*
 * Defines two message contracts that carry Setup Center event reports as event messages built on
 * EventContractBase. SetupCenterEventDataRequest is one envelope with a separate nullable body
 * member for each report kind. Each of its typed constructors assigns one of those members and
 * passes the same event string to the base class, and every instance gets its UTC creation time.
 * SpliceChainSplitReportRequest wraps only a splice chain split report and passes a different
 * event string. Both classes override ToString to build a log-style line from the base text and
 * whichever members are set, discarding any exception raised while building it.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Envelope for every Setup Center event kind. Report members are reference-typed and start as
    /// null, so a receiver tells the event kind by which member is non-null. Nothing here stops a
    /// caller from setting several through the public setters; ToString would then list each one.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
    public class SetupCenterEventDataRequest : Cyretix.As.Oib.WS.Eventing.Contracts.Messages.EventContractBase
    {
        
        /// <summary>
        /// No constructor assigns FactoryLocation, so it stays null until a caller sets it. The
        /// attribute gives no Name, so the wire element takes the field's own name, and renaming
        /// the field changes the message.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public string FactoryLocation;
        
        /// <summary>
        /// The initializer runs for every instance before any constructor body, the parameterless
        /// one included, so each new request holds its creation time in UTC. For example, an object
        /// built at 10:00 local time in a UTC+2 zone holds 08:00 with DateTimeKind.Utc. Callers may
        /// overwrite it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public System.DateTime TimeStamp = System.DateTime.UtcNow;
        
        /// <summary>
        /// This member and those below it down to InstantFeederPlacedReport set Name equal to the
        /// property name, so renaming one of these properties leaves the wire element unchanged.
        /// Members further down omit Name and follow the property name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TableRemovedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableRemovedReport TableRemovedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TablePlacedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TablePlacedReport TablePlacedReport
        {
            get;
            set;
        }
        
        /// <summary>
        /// The same report type can also travel alone in SpliceChainSplitReportRequest, under the
        /// same element name but with a different event string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SpliceChainSplitReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport SpliceChainSplitReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetupChangedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SetupChangedReport SetupChangedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PackagingUnitUpdatedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitUpdatedReport PackagingUnitUpdatedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PackagingUnitDeletedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitDeletedReport PackagingUnitDeletedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PackagingUnitCreatedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitCreatedReport PackagingUnitCreatedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PackagingUnitConsumedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitConsumedReport PackagingUnitConsumedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PackagingQuantityChangedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingQuantityChangedReport PackagingQuantityChangedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NewSetupActiveReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupActiveReport NewSetupActiveReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MessagesReceivedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MessagesReceivedReport MessagesReceivedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MaterialReorderReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialReorderReport MaterialReorderReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MaterialMovedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialMovedReport MaterialMovedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LockStateChangedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.LockStateChangedReport LockStateChangedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FeederRemovedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport FeederRemovedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FeederPlacedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport FeederPlacedReport
        {
            get;
            set;
        }
        
        /// <summary>
        /// Shares the FeederRemovedReport type with the FeederRemovedReport member but has its own
        /// element name. An instant removal is therefore told apart from a regular one only by
        /// which member carries it. The removal constructor's isInstant flag decides between the
        /// two.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InstantFeederRemovedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport InstantFeederRemovedReport
        {
            get;
            set;
        }
        
        /// <summary>
        /// Counterpart of InstantFeederRemovedReport for placements. It uses the FeederPlacedReport
        /// type, and the placement constructor's isInstant flag routes the report here or to
        /// FeederPlacedReport.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InstantFeederPlacedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport InstantFeederPlacedReport
        {
            get;
            set;
        }
        
        /// <summary>
        /// From here on the attributes omit Name, so each element is named after its property.
        /// Renaming any of these properties changes the shape of the message.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport NewRecipeActiveReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport PrinterConsumablesUpdatedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterRecipeVerifiedReport PrinterRecipeVerifiedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport PrinterMaterialVerifiedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport PrinterToolVerifiedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialUnverifiedReport PrinterMaterialUnverifiedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolUnverifiedReport PrinterToolUnverifiedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverOpenedReport PrinterCoverOpenedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverClosedReport PrinterCoverClosedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCapabilitiesChangedReport PrinterCapabilitiesChangedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ConfigurationChangedReport ConfigurationChangedReport
        {
            get;
            set;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupControlDataRequestedReport NewSetupControlDataRequestedReport
        {
            get;
            set;
        }
        
        /// <summary>
        /// Still declared as a body member, so it remains part of the message. ToString checks it
        /// before every other report.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        [System.Obsolete("Please use the ConfigurationChangedReport property for SetupCenter >= 8.1")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ComponentLevelIndicatorThresholdChangedReport ComponentLevelIndicatorThresholdChangedReport
        {
            get;
            set;
        }
        
        /// <summary>
        /// Marked obsolete with no message, so calling code gets a warning that names no
        /// replacement. It is still a body member, and ToString prints it second.
        /// </summary>
        [System.Obsolete()]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterDeviceStateChangedReport PrinterDeviceStateChangedReport
        {
            get;
            set;
        }
        
        /// <summary>
        /// Leaves every report null. The caller must assign one through the public setters, or the
        /// request carries only FactoryLocation and TimeStamp. All constructors of this class pass
        /// the same event string to the base.
        /// </summary>
        public SetupCenterEventDataRequest() : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
        }
        
        /// <summary>
        /// Routes a feeder placed report by isInstant. True fills InstantFeederPlacedReport, false
        /// fills FeederPlacedReport, and the other member stays null. For example, (report, false)
        /// gives FeederPlacedReport == report and InstantFeederPlacedReport == null. The argument
        /// is not checked, so a null report leaves both members null.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport feederPlacedReport, bool isInstant) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            if (isInstant)
            {
                this.InstantFeederPlacedReport = feederPlacedReport;
            }
            else
            {
                this.FeederPlacedReport = feederPlacedReport;
            }
        }
        
        /// <summary>
        /// Same routing as the placement overload, for removals. True stores into
        /// InstantFeederRemovedReport, false into FeederRemovedReport. The member not chosen stays
        /// null.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport feederRemovedReport, bool isInstant) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            if (isInstant)
            {
                this.InstantFeederRemovedReport = feederRemovedReport;
            }
            else
            {
                this.FeederRemovedReport = feederRemovedReport;
            }
        }
        
        /// <summary>
        /// This constructor and each single-argument one after it store the argument in the member
        /// of the matching type and leave all others null. Every one takes a distinct reference
        /// type, so writing new SetupCenterEventDataRequest(null) does not compile; a typed null
        /// variable picks its overload and yields a request with no report set.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.LockStateChangedReport lockStateChangedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.LockStateChangedReport = lockStateChangedReport;
        }
        
        /// <summary>
        /// The argument's type selects this overload, so the value lands in MaterialMovedReport
        /// whatever the parameter is called.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialMovedReport movedMaterialReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.MaterialMovedReport = movedMaterialReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialReorderReport reorderReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.MaterialReorderReport = reorderReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MessagesReceivedReport messagesReceivedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.MessagesReceivedReport = messagesReceivedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupActiveReport newSetupActiveReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.NewSetupActiveReport = newSetupActiveReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingQuantityChangedReport packagingQuantityChangedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PackagingQuantityChangedReport = packagingQuantityChangedReport;
        }
        
        /// <summary>
        /// Overload resolution goes by the argument's type, so the value is stored in
        /// PackagingUnitConsumedReport.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitConsumedReport consumedPackagingUnitsReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PackagingUnitConsumedReport = consumedPackagingUnitsReport;
        }
        
        /// <summary>
        /// The argument's type, PackagingUnitCreatedReport, selects this overload, and the value is
        /// stored in the member of that type.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitCreatedReport consumedPackagingUnitsReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PackagingUnitCreatedReport = consumedPackagingUnitsReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitDeletedReport deletedPackagingUnitsReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PackagingUnitDeletedReport = deletedPackagingUnitsReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitUpdatedReport updatedPackagingUnitsReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PackagingUnitUpdatedReport = updatedPackagingUnitsReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SetupChangedReport setupChangedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.SetupChangedReport = setupChangedReport;
        }
        
        /// <summary>
        /// Puts a splice chain split report into the general envelope with the NotifyNew event
        /// string. Wrapping it in SpliceChainSplitReportRequest instead gives the Notify string and
        /// no FactoryLocation or TimeStamp.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport spliceChainSplitReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.SpliceChainSplitReport = spliceChainSplitReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TablePlacedReport tablePlacedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.TablePlacedReport = tablePlacedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableRemovedReport tableRemovedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.TableRemovedReport = tableRemovedReport;
        }
        
        /// <summary>
        /// Stores into NewRecipeActiveReport, one of the members whose element name comes from the
        /// property name.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport newRecipeActiveReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.NewRecipeActiveReport = newRecipeActiveReport;
        }
        
        /// <summary>
        /// Stores into PrinterConsumablesUpdatedReport; the parameter name does not affect which
        /// member is filled.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport printerConsumablesUpdateReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterConsumablesUpdatedReport = printerConsumablesUpdateReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterRecipeVerifiedReport printerRecipeVerifiedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterRecipeVerifiedReport = printerRecipeVerifiedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport printerMaterialVerifiedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterMaterialVerifiedReport = printerMaterialVerifiedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport printerToolVerifiedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterToolVerifiedReport = printerToolVerifiedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialUnverifiedReport printerMaterialUnverifiedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterMaterialUnverifiedReport = printerMaterialUnverifiedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolUnverifiedReport printerToolUnverifiedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterToolUnverifiedReport = printerToolUnverifiedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverOpenedReport printerCoverOpenedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterCoverOpenedReport = printerCoverOpenedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverClosedReport printerCoverClosedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterCoverClosedReport = printerCoverClosedReport;
        }
        
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCapabilitiesChangedReport printerCapabilitiesChangedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterCapabilitiesChangedReport = printerCapabilitiesChangedReport;
        }
        
        /// <summary>
        /// Fills the non-obsolete ConfigurationChangedReport member. The obsolete threshold report
        /// has its own separate constructor below.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ConfigurationChangedReport configurationChangedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.ConfigurationChangedReport = configurationChangedReport;
        }
        
        /// <summary>
        /// Stores into NewSetupControlDataRequestedReport, which ToString checks last.
        /// </summary>
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupControlDataRequestedReport newSetupControlDataRequestedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.NewSetupControlDataRequestedReport = newSetupControlDataRequestedReport;
        }
        
        /// <summary>
        /// Calling this constructor raises an obsolete warning, and it fills the obsolete
        /// ComponentLevelIndicatorThresholdChangedReport member. Because the member is still a body
        /// member, the report is still sent.
        /// </summary>
        [System.Obsolete()]
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ComponentLevelIndicatorThresholdChangedReport componentLevelIndicatorThresholdChangedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.ComponentLevelIndicatorThresholdChangedReport = componentLevelIndicatorThresholdChangedReport;
        }
        
        /// <summary>
        /// Obsolete like its target member. It stores into PrinterDeviceStateChangedReport and
        /// leaves everything else null.
        /// </summary>
        [System.Obsolete()]
        public SetupCenterEventDataRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterDeviceStateChangedReport printerDeviceStateChangedReport) : 
                base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            this.PrinterDeviceStateChangedReport = printerDeviceStateChangedReport;
        }
        
        /// <summary>
        /// Builds one line: the base text, then FactoryLocation and TimeStamp, then each non-null
        /// report. Reports follow a fixed order that differs from declaration order: the two
        /// obsolete reports first, then instant feeder reports, then regular feeder reports and the
        /// rest. Null reports are skipped entirely, not printed as empty.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder content = new System.Text.StringBuilder();
            // Any exception thrown inside this block is caught and discarded. The method then
            // returns what was appended before the failure, so the text can be cut short, but the
            // call does not throw.
            try
            {
                // Separators are built into each fragment. The base part ends in ", ", the two
                // scalar fragments begin with a space and end in "', ", and report fragments begin
                // with a space and have no trailing separator. The result looks like "<base>,
                // FactoryLocation: 'X',  UTC TimeStamp: '...',  TablePlacedReport: '...'", with
                // two spaces after each comma.
                content.AppendFormatSafe(base.ToString() + ", ");
                content.AppendFormatSafe(" FactoryLocation: \'{0}\', ", FactoryLocation);
                content.AppendFormatSafe(" UTC TimeStamp: \'{0}\', ", TimeStamp);
                // The obsolete members are read here, so removing either property also means
                // removing its check.
                if (null != ComponentLevelIndicatorThresholdChangedReport)
                {
                    content.AppendFormatSafe(" ComponentLevelIndicatorThresholdChangedReport: \'{0}\'", ComponentLevelIndicatorThresholdChangedReport);
                }
                if (null != PrinterDeviceStateChangedReport)
                {
                    content.AppendFormatSafe(" PrinterDeviceStateChangedReport: \'{0}\'", PrinterDeviceStateChangedReport);
                }
                // Instant and regular feeder reports are checked separately. A request built by
                // either feeder constructor prints only the member that constructor filled.
                if (null != InstantFeederPlacedReport)
                {
                    content.AppendFormatSafe(" InstantFeederPlacedReport: \'{0}\'", InstantFeederPlacedReport);
                }
                if (null != InstantFeederRemovedReport)
                {
                    content.AppendFormatSafe(" InstantFeederRemovedReport: \'{0}\'", InstantFeederRemovedReport);
                }
                if (null != FeederPlacedReport)
                {
                    content.AppendFormatSafe(" FeederPlacedReport: \'{0}\'", FeederPlacedReport);
                }
                if (null != FeederRemovedReport)
                {
                    content.AppendFormatSafe(" FeederRemovedReport: \'{0}\'", FeederRemovedReport);
                }
                if (null != LockStateChangedReport)
                {
                    content.AppendFormatSafe(" LockStateChangedReport: \'{0}\'", LockStateChangedReport);
                }
                if (null != MaterialMovedReport)
                {
                    content.AppendFormatSafe(" MaterialMovedReport: \'{0}\'", MaterialMovedReport);
                }
                if (null != MaterialReorderReport)
                {
                    content.AppendFormatSafe(" MaterialReorderReport: \'{0}\'", MaterialReorderReport);
                }
                if (null != MessagesReceivedReport)
                {
                    content.AppendFormatSafe(" MessagesReceivedReport: \'{0}\'", MessagesReceivedReport);
                }
                if (null != NewSetupActiveReport)
                {
                    content.AppendFormatSafe(" NewSetupActiveReport: \'{0}\'", NewSetupActiveReport);
                }
                // Packaging reports are printed in the order quantity changed, consumed, created,
                // deleted, updated, which is the reverse of their declaration order.
                if (null != PackagingQuantityChangedReport)
                {
                    content.AppendFormatSafe(" PackagingQuantityChangedReport: \'{0}\'", PackagingQuantityChangedReport);
                }
                if (null != PackagingUnitConsumedReport)
                {
                    content.AppendFormatSafe(" PackagingUnitConsumedReport: \'{0}\'", PackagingUnitConsumedReport);
                }
                if (null != PackagingUnitCreatedReport)
                {
                    content.AppendFormatSafe(" PackagingUnitCreatedReport: \'{0}\'", PackagingUnitCreatedReport);
                }
                if (null != PackagingUnitDeletedReport)
                {
                    content.AppendFormatSafe(" PackagingUnitDeletedReport: \'{0}\'", PackagingUnitDeletedReport);
                }
                if (null != PackagingUnitUpdatedReport)
                {
                    content.AppendFormatSafe(" PackagingUnitUpdatedReport: \'{0}\'", PackagingUnitUpdatedReport);
                }
                if (null != SetupChangedReport)
                {
                    content.AppendFormatSafe(" SetupChangedReport: \'{0}\'", SetupChangedReport);
                }
                if (null != SpliceChainSplitReport)
                {
                    content.AppendFormatSafe(" SpliceChainSplitReport: \'{0}\'", SpliceChainSplitReport);
                }
                if (null != TablePlacedReport)
                {
                    content.AppendFormatSafe(" TablePlacedReport: \'{0}\'", TablePlacedReport);
                }
                if (null != TableRemovedReport)
                {
                    content.AppendFormatSafe(" TableRemovedReport: \'{0}\'", TableRemovedReport);
                }
                // Printer consumables and recipe reports come after the table reports. Each is
                // still printed only when non-null.
                if (null != PrinterConsumablesUpdatedReport)
                {
                    content.AppendFormatSafe(" PrinterConsumablesUpdateReport: \'{0}\'", PrinterConsumablesUpdatedReport);
                }
                if (null != NewRecipeActiveReport)
                {
                    content.AppendFormatSafe(" NewRecipeActiveReport: \'{0}\'", NewRecipeActiveReport);
                }
                if (null != PrinterRecipeVerifiedReport)
                {
                    content.AppendFormatSafe(" PrinterRecipeVerifiedReport: \'{0}\'", PrinterRecipeVerifiedReport);
                }
                if (null != PrinterMaterialVerifiedReport)
                {
                    content.AppendFormatSafe(" PrinterMaterialVerifiedReport: \'{0}\'", PrinterMaterialVerifiedReport);
                }
                if (null != PrinterToolVerifiedReport)
                {
                    content.AppendFormatSafe(" PrinterToolVerifiedReport: \'{0}\'", PrinterToolVerifiedReport);
                }
                if (null != PrinterMaterialUnverifiedReport)
                {
                    content.AppendFormatSafe(" PrinterMaterialUnverifiedReport: \'{0}\'", PrinterMaterialUnverifiedReport);
                }
                if (null != PrinterToolUnverifiedReport)
                {
                    content.AppendFormatSafe(" PrinterToolUnverifiedReport: \'{0}\'", PrinterToolUnverifiedReport);
                }
                if (null != PrinterCoverOpenedReport)
                {
                    content.AppendFormatSafe(" PrinterCoverOpenedReport: \'{0}\'", PrinterCoverOpenedReport);
                }
                if (null != PrinterCoverClosedReport)
                {
                    content.AppendFormatSafe(" PrinterCoverClosedReport: \'{0}\'", PrinterCoverClosedReport);
                }
                if (null != PrinterCapabilitiesChangedReport)
                {
                    content.AppendFormatSafe(" PrinterCapabilitiesChangedReport: \'{0}\'", PrinterCapabilitiesChangedReport);
                }
                if (null != ConfigurationChangedReport)
                {
                    content.AppendFormatSafe(" ConfigurationChangedReport: \'{0}\'", ConfigurationChangedReport);
                }
                // Last in the order. When several reports are set they follow one another
                // separated only by the leading space of each fragment, for example "'a'
                // SetupChangedReport: 'b'".
                if (null != NewSetupControlDataRequestedReport)
                {
                    content.AppendFormatSafe(" NewSetupControlDataRequestedReport: \'{0}\'", NewSetupControlDataRequestedReport);
                }
            }
            catch
            {
            }
            // Returned outside the try, so partial text survives a caught exception. With every
            // report null, the result still holds the base text, FactoryLocation and TimeStamp.
            return content.ToString();
        }
    }
    
    /// <summary>
    /// Narrow contract that carries only a splice chain split report. Unlike the general envelope
    /// it has no FactoryLocation or TimeStamp member, and it passes a different event string to the
    /// base class.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
    public class SpliceChainSplitReportRequest : Cyretix.As.Oib.WS.Eventing.Contracts.Messages.EventContractBase
    {
        
        /// <summary>
        /// The property is named Resource, but its wire element is SpliceChainSplitReport. The
        /// general envelope uses the same element name for its member of this type. Renaming the
        /// property does not change the message.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SpliceChainSplitReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport Resource
        {
            get;
            set;
        }
        
        /// <summary>
        /// Leaves Resource null until a caller sets it.
        /// </summary>
        public SpliceChainSplitReportRequest() : 
                base("SIPLACE:OIB:SetupCenter:Notify")
        {
        }
        
        /// <summary>
        /// Stores the argument unchecked, so a null argument yields a request whose Resource is
        /// null.
        /// </summary>
        public SpliceChainSplitReportRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport spliceChainSplitReport) : 
                base("SIPLACE:OIB:SetupCenter:Notify")
        {
            this.Resource = spliceChainSplitReport;
        }
        
        /// <summary>
        /// Produces "&lt;base&gt;,  Resource: '...'". Any exception is swallowed, and whatever was
        /// built so far is returned.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder content = new System.Text.StringBuilder();
            try
            {
                // The base text goes in through plain Append, so any braces in it are kept as
                // literal characters.
                content.Append(base.ToString() + ", ");
                content.AppendFormatSafe(" Resource: \'{0}\'", Resource);
            }
            catch
            {
            }
            // Returned after the try, so a failure while formatting Resource still yields the base
            // text.
            return content.ToString();
        }
    }
}
