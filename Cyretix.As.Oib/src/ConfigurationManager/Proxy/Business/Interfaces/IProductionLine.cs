/*
 * Client-side view of a production line: one IVector of work cells, plus a helper that creates a
 * work cell, adds it there and returns it as IWorkCell.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Common interface of a production line.
    /// </summary>
    [Guid("C11E66E0-DD49-4CEA-AB5D-DB876661556A")]
	public interface IProductionLine : IIsa95Base
    {
        #region Collections

        IVector WorkCells { get; }
        #endregion

        #region Helpers

        IWorkCell CreateNewWorkCellAndAddToCollection();

        #endregion
    }
}
