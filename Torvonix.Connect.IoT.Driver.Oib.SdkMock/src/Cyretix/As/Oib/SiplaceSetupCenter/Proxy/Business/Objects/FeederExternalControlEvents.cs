namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
    

    /// <summary>
    /// Delegate for instant FeederPlaced event inside SIPLACE.
    /// </summary>
    /// <param name="request">Placed feeder information.</param>
    public delegate void InstantFeederPlacedEvent(FeederPlacedReportRequest request);

    /// <summary>
    /// Delegate for instant FeederRemoved event inside SIPLACE.
    /// </summary>
    /// <param name="request">Remove feeder information.</param>
    public delegate void InstantFeederRemovedEvent(FeederRemovedReportRequest request);


    /// <summary>
    /// Delegate for FeederPlaced event.
    /// </summary>
    /// <param name="request">Placed feeder information.</param>
    public delegate void FeederPlacedEvent(FeederPlacedReportRequest request);

    /// <summary>
    /// Delegate for FeederRemoved event.
    /// </summary>
    /// <param name="request">Removed feeder information.</param>
    public delegate void FeederRemovedEvent(FeederRemovedReportRequest request);

    /// <summary>
    /// Delegate for MaterialMoved event.
    /// </summary>
    /// <param name="request">Moved material information.</param>
    public delegate void MaterialMovedEvent(MaterialMovedReportRequest request);

    /// <summary>
    /// Delegate for MaterialReordered event.
    /// </summary>
    /// <param name="request">Reordered material information.</param>
    public delegate void MaterialReorderedEvent(MaterialReorderReportRequest request);

    /// <summary>
    /// Delegate for PrinterConsumablesUpdated event.
    /// </summary>
    /// <param name="args">Updated printer consumables information.</param>
    public delegate void PrinterConsumablesUpdatedEvent(PrinterConsumablesUpdatedReport args);

    /// <summary>
    /// Delegate for PrinterMaterialVerified event.
    /// </summary>
    /// <param name="args">Verified printer material information.</param>
    public delegate void PrinterMaterialVerifiedEvent(PrinterMaterialVerifiedReport args);

    /// <summary>
    /// Delegate for PrinterToolVerified event.
    /// </summary>
    /// <param name="args">Verified printer tool information.</param>
    public delegate void PrinterToolVerifiedEvent(PrinterToolVerifiedReport args);
}
