/*
 * Client-side view of an area with three IVector collections of work cells, production lines and
 * storage zones. Each collection has a helper that returns a newly created element added to it,
 * and the Guid fixes the interface's COM identity.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Summary description for Area.
    /// </summary>
    [Guid("771ABCC5-0A06-4C33-A604-D9CD3CBE8649")]
    public interface IArea : IIsa95Base
    {
        #region Collections

        IVector WorkCells { get; }
        IVector ProductionLines { get; }
        IVector StorageZones { get; }
        #endregion

        #region Helpers

        IWorkCell CreateNewWorkCellAndAddToCollection();
        IProductionLine CreateNewProductionLineAndAddToCollection();
        IStorageZone CreateNewStorageZoneAndAddToCollection();
        #endregion
    }
}
