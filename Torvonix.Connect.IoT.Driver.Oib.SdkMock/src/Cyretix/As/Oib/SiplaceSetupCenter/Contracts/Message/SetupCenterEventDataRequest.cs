namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using Cyretix.As.Oib.Common;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

    /// <summary>
    /// Report wrapper for the SetupCenterEventDataRequestedReport event.
    /// </summary>
    public class SetupCenterEventDataRequest
    {
        /// <summary>
        /// Gets or sets the TableRemovedReport.
        /// </summary>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableRemovedReport TableRemovedReport
        {
            // Every report slot in this class starts null and none is set by the constructor, so a
            // reader must check each slot for null.
            get; set;
        }

        /// <summary>
        /// Gets or sets the TablePlacedReport.
        /// </summary>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TablePlacedReport TablePlacedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport SpliceChainSplitReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SetupChangedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SetupChangedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SetupChangedReport SetupChangedReport
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport PrinterToolVerifiedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="PrinterToolUnverifiedReport"/> class .
        /// </summary>
        /// <seealso cref="PrinterToolUnverifiedReport"/>
        public PrinterToolUnverifiedReport PrinterToolUnverifiedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="PrinterRecipeVerifiedReport"/> class .
        /// </summary>
        /// <seealso cref="PrinterRecipeVerifiedReport"/>
        public PrinterRecipeVerifiedReport PrinterRecipeVerifiedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport PrinterMaterialVerifiedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="PrinterMaterialUnverifiedReport"/> class .
        /// </summary>
        /// <seealso cref="PrinterMaterialUnverifiedReport"/>
        public PrinterMaterialUnverifiedReport PrinterMaterialUnverifiedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="PrinterDeviceStateChangedReport"/> class .
        /// </summary>
        /// <seealso cref="PrinterDeviceStateChangedReport"/>
        public PrinterDeviceStateChangedReport PrinterDeviceStateChangedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="PrinterCoverOpenedReport"/> class .
        /// </summary>
        /// <seealso cref="PrinterCoverOpenedReport"/>
        public PrinterCoverOpenedReport PrinterCoverOpenedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="PrinterCoverClosedReport"/> class .
        /// </summary>
        /// <seealso cref="PrinterCoverClosedReport"/>
        public PrinterCoverClosedReport PrinterCoverClosedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport PrinterConsumablesUpdatedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="PrinterCapabilitiesChangedReport"/> class .
        /// </summary>
        /// <seealso cref="PrinterCapabilitiesChangedReport"/>
        public PrinterCapabilitiesChangedReport PrinterCapabilitiesChangedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitUpdatedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitUpdatedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitUpdatedReport PackagingUnitUpdatedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitDeletedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitDeletedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitDeletedReport PackagingUnitDeletedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitCreatedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitCreatedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitCreatedReport PackagingUnitCreatedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitConsumedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitConsumedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitConsumedReport PackagingUnitConsumedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingQuantityChangedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingQuantityChangedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingQuantityChangedReport PackagingQuantityChangedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="NewSetupControlDataRequestedReport"/> class .
        /// </summary>
        /// <seealso cref="NewSetupControlDataRequestedReport"/>
        public NewSetupControlDataRequestedReport NewSetupControlDataRequestedReport
        {
            get; set; 
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupActiveReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupActiveReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupActiveReport NewSetupActiveReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport NewRecipeActiveReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MessagesReceivedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MessagesReceivedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MessagesReceivedReport MessagesReceivedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialReorderReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialReorderReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialReorderReport MaterialReorderReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialMovedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialMovedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialMovedReport MaterialMovedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.LockStateChangedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.LockStateChangedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.LockStateChangedReport LockStateChangedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport InstantFeederPlacedReport
        {
            // The instant-feeder slot uses the same FeederPlacedReport type as FeederPlacedReport
            // below. The property name, not the type, tells the two events apart.
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport InstantFeederRemovedReport
        {
            // The instant-feeder slot uses the same FeederRemovedReport type as
            // FeederRemovedReport below. The property name, not the type, tells the two events
            // apart.
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederPlacedReport FeederPlacedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport"/>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederRemovedReport FeederRemovedReport
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="ConfigurationChangedReport"/> class .
        /// </summary>
        /// <seealso cref="ConfigurationChangedReport"/>
        public ConfigurationChangedReport ConfigurationChangedReport
        {
            // ConfigurationChangedReport has no fields, so a non-null value here only signals that
            // the event occurred.
            get; set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ComponentLevelIndicatorThresholdChangedReport"/> class .
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ComponentLevelIndicatorThresholdChangedReport"/>
        public ComponentLevelIndicatorThresholdChangedReport ComponentLevelIndicatorThresholdChangedReport
        {
            get; set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupCenterEventDataRequest"/> class.
        /// </summary>
        public SetupCenterEventDataRequest()
        {
        }
    }
}
