/*
 * Carries one Setup Center event in a single WCF message contract whose constructors all pass
 * "SIPLACE:OIB:SetupCenter:NotifyNew" to EventContractBase. Each report-taking constructor fills
 * exactly one report property and leaves the rest null, so the kind of event shows in which body
 * member is non-null. FactoryLocation is set by no constructor, and TimeStamp takes the UTC time
 * when the object is built. ToString joins the base text, location, timestamp and every non-null
 * report into one log line.
 */
using System;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    /// <summary>
    /// Every body member uses the namespace given as WrapperNamespace here; members without an
    /// explicit Name are serialized under their property or field name.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
    public class SetupCenterEventDataRequest : EventContractBase
    {
        /// <summary>
        /// Leaves all report properties and FactoryLocation null; only TimeStamp gets a value, from
        /// its field initializer.
        /// </summary>
        public SetupCenterEventDataRequest() : base("SIPLACE:OIB:SetupCenter:NotifyNew") {}

        /// <summary>
        /// The flag picks which of two body members receives the same report: true fills
        /// InstantFeederPlacedReport, false fills FeederPlacedReport, so a constructed request
        /// never carries it in both. For example, (report, true) leaves FeederPlacedReport null and
        /// ToString prints only the InstantFeederPlacedReport entry.
        /// </summary>
        public SetupCenterEventDataRequest(FeederPlacedReport feederPlacedReport, bool isInstant) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            if (isInstant)
                InstantFeederPlacedReport = feederPlacedReport;
            else
                FeederPlacedReport = feederPlacedReport;
        }
   
        /// <summary>
        /// Same flag rule for removals: true sets InstantFeederRemovedReport, false sets
        /// FeederRemovedReport; both members share the FeederRemovedReport type and differ only in
        /// element name.
        /// </summary>
        public SetupCenterEventDataRequest(FeederRemovedReport feederRemovedReport, bool isInstant)
            : base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            if (isInstant)
                InstantFeederRemovedReport = feederRemovedReport;
            else
                FeederRemovedReport = feederRemovedReport;
        }

      /// <summary>
      /// From here on each constructor takes one report type and assigns it to the matching
      /// property with no argument check, so a null argument yields a request with no report set.
      /// </summary>
      public SetupCenterEventDataRequest(LockStateChangedReport lockStateChangedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      {
         LockStateChangedReport = lockStateChangedReport;
      }

      public SetupCenterEventDataRequest(MaterialMovedReport movedMaterialReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      {
          MaterialMovedReport = movedMaterialReport;
      }

      public SetupCenterEventDataRequest(MaterialReorderReport reorderReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      {
          MaterialReorderReport = reorderReport;
      }

      public SetupCenterEventDataRequest(MessagesReceivedReport messagesReceivedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      {
          MessagesReceivedReport = messagesReceivedReport;
      }

      public SetupCenterEventDataRequest(NewSetupActiveReport newSetupActiveReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      { 
          NewSetupActiveReport = newSetupActiveReport;
      }

        public SetupCenterEventDataRequest(PackagingQuantityChangedReport packagingQuantityChangedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
           PackagingQuantityChangedReport = packagingQuantityChangedReport;
        }

        public SetupCenterEventDataRequest(PackagingUnitConsumedReport consumedPackagingUnitsReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
           PackagingUnitConsumedReport = consumedPackagingUnitsReport;
        }
		
	  public SetupCenterEventDataRequest(PackagingUnitCreatedReport consumedPackagingUnitsReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      {
          PackagingUnitCreatedReport = consumedPackagingUnitsReport;
      }

      public SetupCenterEventDataRequest(PackagingUnitDeletedReport deletedPackagingUnitsReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      { 
          PackagingUnitDeletedReport = deletedPackagingUnitsReport;
      }

      public SetupCenterEventDataRequest(PackagingUnitUpdatedReport updatedPackagingUnitsReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      {
          PackagingUnitUpdatedReport = updatedPackagingUnitsReport;
      }

      public SetupCenterEventDataRequest(SetupChangedReport setupChangedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      {
          SetupChangedReport = setupChangedReport;
      }

      public SetupCenterEventDataRequest(SpliceChainSplitReport spliceChainSplitReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
      {
          SpliceChainSplitReport = spliceChainSplitReport;
      }

        /// <summary>
        /// Table placement and removal each have their own constructor and body member; unlike
        /// feeders, they have no instant variant.
        /// </summary>
        public SetupCenterEventDataRequest(TablePlacedReport tablePlacedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
           TablePlacedReport = tablePlacedReport;
        }

        public SetupCenterEventDataRequest(TableRemovedReport tableRemovedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
          TableRemovedReport = tableRemovedReport;
        }

        /// <summary>
        /// Recipe and printer reports follow the same one-report-per-request pattern; their body
        /// members use the property name as element name.
        /// </summary>
        public SetupCenterEventDataRequest(NewRecipeActiveReport newRecipeActiveReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
        {
            NewRecipeActiveReport = newRecipeActiveReport;
        }

        /// <summary>
        /// Each printer constructor maps one printer report to its like-named property; verified
        /// and unverified reports for material and tool are separate members, so one constructor
        /// call never sets both.
        /// </summary>
        public SetupCenterEventDataRequest(PrinterConsumablesUpdatedReport printerConsumablesUpdateReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterConsumablesUpdatedReport = printerConsumablesUpdateReport;
       }

        public SetupCenterEventDataRequest(PrinterRecipeVerifiedReport printerRecipeVerifiedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterRecipeVerifiedReport = printerRecipeVerifiedReport;
       }

        public SetupCenterEventDataRequest(PrinterMaterialVerifiedReport printerMaterialVerifiedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterMaterialVerifiedReport = printerMaterialVerifiedReport;
       }

        public SetupCenterEventDataRequest(PrinterToolVerifiedReport printerToolVerifiedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterToolVerifiedReport = printerToolVerifiedReport;
       }

        public SetupCenterEventDataRequest(PrinterMaterialUnverifiedReport printerMaterialUnverifiedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterMaterialUnverifiedReport = printerMaterialUnverifiedReport;
       }

        public SetupCenterEventDataRequest(PrinterToolUnverifiedReport printerToolUnverifiedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterToolUnverifiedReport = printerToolUnverifiedReport;
       }

        /// <summary>
        /// Cover opened and closed are two distinct members rather than one state value; a request
        /// carries whichever event it was built with.
        /// </summary>
        public SetupCenterEventDataRequest(PrinterCoverOpenedReport printerCoverOpenedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterCoverOpenedReport = printerCoverOpenedReport;
       }

        public SetupCenterEventDataRequest(PrinterCoverClosedReport printerCoverClosedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterCoverClosedReport = printerCoverClosedReport;
       }

        public SetupCenterEventDataRequest(PrinterCapabilitiesChangedReport printerCapabilitiesChangedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterCapabilitiesChangedReport = printerCapabilitiesChangedReport;
       }

        /// <summary>
        /// ConfigurationChangedReport is the member that the obsolete message on
        /// ComponentLevelIndicatorThresholdChangedReport names for SetupCenter 8.1 and later.
        /// </summary>
        public SetupCenterEventDataRequest(ConfigurationChangedReport configurationChangedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           ConfigurationChangedReport = configurationChangedReport;
       }

        /// <summary>
        /// Marked Obsolete without a message, so callers get a compiler warning but no guidance
        /// text; the report is still stored and serialized.
        /// </summary>
        [Obsolete]
       public SetupCenterEventDataRequest(ComponentLevelIndicatorThresholdChangedReport componentLevelIndicatorThresholdChangedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
          ComponentLevelIndicatorThresholdChangedReport = componentLevelIndicatorThresholdChangedReport;
       }

        /// <summary>
        /// Also obsolete; the value still goes into PrinterDeviceStateChangedReport, which stays a
        /// body member and is among the first entries ToString prints.
        /// </summary>
        [Obsolete]
        public SetupCenterEventDataRequest(PrinterDeviceStateChangedReport printerDeviceStateChangedReport) : base("SIPLACE:OIB:SetupCenter:NotifyNew")
       {
           PrinterDeviceStateChangedReport = printerDeviceStateChangedReport;
       }


        /// <summary>
        /// From here through InstantFeederPlacedReport the element names are set explicitly, so
        /// renaming a property leaves the wire name unchanged while changing Name alters it.
        /// </summary>
        [MessageBodyMember(Name = "TableRemovedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public TableRemovedReport TableRemovedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "TablePlacedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public TablePlacedReport TablePlacedReport
        {
            get;
            set;
        }
        /// <summary>
        /// Null unless built with the SpliceChainSplitReport constructor or assigned afterwards;
        /// the setter is public, so a caller can fill more than one report on one request.
        /// </summary>
        [MessageBodyMember(Name="SpliceChainSplitReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public SpliceChainSplitReport SpliceChainSplitReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "SetupChangedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public SetupChangedReport SetupChangedReport
        {
            get;
            set;
        }

        /// <summary>
        /// The four packaging-unit reports (updated, deleted, created, consumed) are separate
        /// members; a request built by a constructor carries just one of them.
        /// </summary>
        [MessageBodyMember(Name = "PackagingUnitUpdatedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PackagingUnitUpdatedReport PackagingUnitUpdatedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "PackagingUnitDeletedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PackagingUnitDeletedReport PackagingUnitDeletedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "PackagingUnitCreatedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PackagingUnitCreatedReport PackagingUnitCreatedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "PackagingUnitConsumedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PackagingUnitConsumedReport PackagingUnitConsumedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "PackagingQuantityChangedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PackagingQuantityChangedReport PackagingQuantityChangedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "NewSetupActiveReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public NewSetupActiveReport NewSetupActiveReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "MessagesReceivedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public MessagesReceivedReport MessagesReceivedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "MaterialReorderReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public MaterialReorderReport MaterialReorderReport
        {
            get;
            set;
        }

        [MessageBodyMember(Name = "MaterialMovedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public MaterialMovedReport MaterialMovedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Same report type as LockStateChangedReportRequest.Resource and serialized under the same
        /// element name, LockStateChangedReport, in the same namespace.
        /// </summary>
        [MessageBodyMember(Name = "LockStateChangedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public LockStateChangedReport LockStateChangedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Filled when the removal constructor gets isInstant false.
        /// </summary>
        [MessageBodyMember(Name = "FeederRemovedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public FeederRemovedReport FeederRemovedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Filled when the placement constructor gets isInstant false.
        /// </summary>
        [MessageBodyMember(Name = "FeederPlacedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public FeederPlacedReport FeederPlacedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Typed FeederRemovedReport but serialized as InstantFeederRemovedReport, so the element
        /// name alone separates instant from ordinary removals.
        /// </summary>
        [MessageBodyMember(Name = "InstantFeederRemovedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public FeederRemovedReport InstantFeederRemovedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Typed FeederPlacedReport but serialized as InstantFeederPlacedReport; filled only when
        /// the placement constructor gets isInstant true.
        /// </summary>
        [MessageBodyMember(Name = "InstantFeederPlacedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public FeederPlacedReport InstantFeederPlacedReport
        {
            get;
            set;
        }

        /// <summary>
        /// No Name is given, so the property name NewRecipeActiveReport becomes the element name;
        /// renaming this property changes the wire format.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public NewRecipeActiveReport NewRecipeActiveReport
        {
            get;
            set;
        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterConsumablesUpdatedReport PrinterConsumablesUpdatedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterRecipeVerifiedReport PrinterRecipeVerifiedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Material and tool verification each have a verified and an unverified member; ToString
        /// prints the verified pair before the unverified pair.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterMaterialVerifiedReport PrinterMaterialVerifiedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterToolVerifiedReport PrinterToolVerifiedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterMaterialUnverifiedReport PrinterMaterialUnverifiedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterToolUnverifiedReport PrinterToolUnverifiedReport
        {
            get;
            set;

        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterCoverOpenedReport PrinterCoverOpenedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterCoverClosedReport PrinterCoverClosedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterCapabilitiesChangedReport PrinterCapabilitiesChangedReport
        {
            get;
            set;
        }

        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public ConfigurationChangedReport ConfigurationChangedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Both attributes apply: the member is still serialized, while code that reads or writes
        /// it gets a compiler warning naming ConfigurationChangedReport as the replacement.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        [Obsolete("Please use the ConfigurationChangedReport property for SetupCenter >= 8.1")]
        public ComponentLevelIndicatorThresholdChangedReport ComponentLevelIndicatorThresholdChangedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Obsolete with no message; still a body member, so it is serialized like the others.
        /// </summary>
        [Obsolete]
        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PrinterDeviceStateChangedReport PrinterDeviceStateChangedReport
        {
            get; set;
        }

        /// <summary>
        /// A public field, not a property, marked as a body member; no constructor sets it, so it
        /// stays null unless the caller assigns it before sending.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public string FactoryLocation;

        /// <summary>
        /// Initialized to DateTime.UtcNow when the object is constructed, so it records creation
        /// time rather than send time; ToString labels it as UTC.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public DateTime TimeStamp = DateTime.UtcNow;


        /// <summary>
        /// Builds one log line: base text, then location and timestamp, then one labelled entry per
        /// non-null report in a fixed order starting with the two obsolete members; null reports
        /// add nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder msg = new StringBuilder();

            // An exception anywhere in this block is swallowed, and the text appended up to that
            // point is returned, so ToString does not throw from here.
            try
            {
                // The base text is passed as the format argument with an empty argument array,
                // followed by a comma separator.
                msg.AppendFormatSafe(base.ToString() + ", ", new object[0]);
                msg.AppendFormatSafe(" FactoryLocation: '{0}', ", FactoryLocation);
                // These two entries are appended unconditionally, unlike the reports below.
                msg.AppendFormatSafe(" UTC TimeStamp: '{0}', ", TimeStamp);

                // The obsolete members come first; a request built by an obsolete constructor
                // prints its report right after the timestamp.
                if (ComponentLevelIndicatorThresholdChangedReport != null)
                    msg.AppendFormatSafe(" ComponentLevelIndicatorThresholdChangedReport: '{0}'", ComponentLevelIndicatorThresholdChangedReport);

                if (PrinterDeviceStateChangedReport != null)
                    msg.AppendFormatSafe(" PrinterDeviceStateChangedReport: '{0}'", PrinterDeviceStateChangedReport);

                // Instant feeder entries print before the ordinary ones; with the constructor flag
                // only one of each pair is non-null.
                if (InstantFeederPlacedReport != null)
                    msg.AppendFormatSafe(" InstantFeederPlacedReport: '{0}'", InstantFeederPlacedReport);

                if (InstantFeederRemovedReport != null)
                    msg.AppendFormatSafe(" InstantFeederRemovedReport: '{0}'", InstantFeederRemovedReport);

                // The remaining original reports follow in alphabetical order of their property
                // names, through TableRemovedReport.
                if (FeederPlacedReport != null)
                    msg.AppendFormatSafe(" FeederPlacedReport: '{0}'", FeederPlacedReport);

                if (FeederRemovedReport != null)
                    msg.AppendFormatSafe(" FeederRemovedReport: '{0}'", FeederRemovedReport);

                if (LockStateChangedReport != null)
                    msg.AppendFormatSafe(" LockStateChangedReport: '{0}'", LockStateChangedReport);

                if (MaterialMovedReport != null)
                    msg.AppendFormatSafe(" MaterialMovedReport: '{0}'", MaterialMovedReport);

                if (MaterialReorderReport != null)
                    msg.AppendFormatSafe(" MaterialReorderReport: '{0}'", MaterialReorderReport);

                if (MessagesReceivedReport != null)
                    msg.AppendFormatSafe(" MessagesReceivedReport: '{0}'", MessagesReceivedReport);

                if (NewSetupActiveReport != null)
                    msg.AppendFormatSafe(" NewSetupActiveReport: '{0}'", NewSetupActiveReport);

                if (PackagingQuantityChangedReport != null)
                    msg.AppendFormatSafe(" PackagingQuantityChangedReport: '{0}'", PackagingQuantityChangedReport);

                if (PackagingUnitConsumedReport != null)
                    msg.AppendFormatSafe(" PackagingUnitConsumedReport: '{0}'", PackagingUnitConsumedReport);

                if (PackagingUnitCreatedReport != null)
                    msg.AppendFormatSafe(" PackagingUnitCreatedReport: '{0}'", PackagingUnitCreatedReport);

                if (PackagingUnitDeletedReport != null)
                    msg.AppendFormatSafe(" PackagingUnitDeletedReport: '{0}'", PackagingUnitDeletedReport);

                if (PackagingUnitUpdatedReport != null)
                    msg.AppendFormatSafe(" PackagingUnitUpdatedReport: '{0}'", PackagingUnitUpdatedReport);

                if (SetupChangedReport != null)
                    msg.AppendFormatSafe(" SetupChangedReport: '{0}'", SetupChangedReport);

                if (SpliceChainSplitReport != null)
                    msg.AppendFormatSafe(" SpliceChainSplitReport: '{0}'", SpliceChainSplitReport);

                if (TablePlacedReport != null)
                    msg.AppendFormatSafe(" TablePlacedReport: '{0}'", TablePlacedReport);

                if (TableRemovedReport != null)
                    msg.AppendFormatSafe(" TableRemovedReport: '{0}'", TableRemovedReport);

                // Printer and recipe reports follow; the label written here is
                // PrinterConsumablesUpdateReport, so log searches must use that spelling rather
                // than the property name.
                if (PrinterConsumablesUpdatedReport != null)
                    msg.AppendFormatSafe(" PrinterConsumablesUpdateReport: '{0}'", PrinterConsumablesUpdatedReport);

                // NewRecipeActiveReport is printed after the consumables entry, not in the order
                // the properties are declared.
                if (NewRecipeActiveReport != null)
                    msg.AppendFormatSafe(" NewRecipeActiveReport: '{0}'", NewRecipeActiveReport);

                if (PrinterRecipeVerifiedReport != null)
                    msg.AppendFormatSafe(" PrinterRecipeVerifiedReport: '{0}'", PrinterRecipeVerifiedReport);

                if (PrinterMaterialVerifiedReport != null)
                    msg.AppendFormatSafe(" PrinterMaterialVerifiedReport: '{0}'", PrinterMaterialVerifiedReport);

                if (PrinterToolVerifiedReport != null)
                    msg.AppendFormatSafe(" PrinterToolVerifiedReport: '{0}'", PrinterToolVerifiedReport);

                if (PrinterMaterialUnverifiedReport != null)
                    msg.AppendFormatSafe(" PrinterMaterialUnverifiedReport: '{0}'", PrinterMaterialUnverifiedReport);

                if (PrinterToolUnverifiedReport != null)
                    msg.AppendFormatSafe(" PrinterToolUnverifiedReport: '{0}'", PrinterToolUnverifiedReport);

                if (PrinterCoverOpenedReport != null)
                    msg.AppendFormatSafe(" PrinterCoverOpenedReport: '{0}'", PrinterCoverOpenedReport);

                if (PrinterCoverClosedReport != null)
                    msg.AppendFormatSafe(" PrinterCoverClosedReport: '{0}'", PrinterCoverClosedReport);

                if (PrinterCapabilitiesChangedReport != null)
                    msg.AppendFormatSafe(" PrinterCapabilitiesChangedReport: '{0}'", PrinterCapabilitiesChangedReport);

                // A new report type needs a constructor, a body-member property and a null-checked
                // entry here; without the last, the report is still serialized but absent from the
                // log text.
                if (ConfigurationChangedReport != null)
                    msg.AppendFormatSafe(" ConfigurationChangedReport: '{0}'", ConfigurationChangedReport);
            }
            catch
            {
            }

            // Report entries have no separator between them; each starts with a space.
            return msg.ToString();
        }
    }
}
