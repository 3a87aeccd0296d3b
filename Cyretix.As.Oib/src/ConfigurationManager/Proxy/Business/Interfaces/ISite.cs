/*
 * Client-side view of a site that holds IVector collections of work cells, production lines and
 * areas. Each collection has a helper that creates an element, adds it there and returns its
 * interface.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Summary description for Site.
    /// </summary>
    [Guid("EFC55B54-0A6A-4D68-9647-6E3E1684E00D")]
	public interface ISite : IIsa95Base
    {
        #region Collections

        IVector WorkCells { get; }
        IVector ProductionLines { get; }
        IVector Areas { get; }
        #endregion

        #region Helpers

        IWorkCell CreateNewWorkCellAndAddToCollection();
        IProductionLine CreateNewProductionLineAndAddToCollection();
        IArea CreateNewAreaAndAddToCollection();
        #endregion
    }
}
