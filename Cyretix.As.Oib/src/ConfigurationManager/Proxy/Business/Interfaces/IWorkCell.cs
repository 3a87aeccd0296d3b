using System;
using System.Runtime.InteropServices;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
   #region Interface
  /// <summary>
  /// Object for the configuration element WorkCell
  /// </summary>
    [Guid("07DE64F9-66C5-434A-897F-914AE0F36C25")]
    public interface IWorkCell : IIsa95Base
    {
        /// <summary>
        /// Returns the vector of WorkCells that belong to this WorkCell.
        /// </summary>
        IVector SubWorkCells { get; }

        /// <summary>
        /// Creates a new WorkCell object and adds it to the SubWorkCell
        /// vector.
        /// </summary>
        IWorkCell CreateNewWorkCellAndAddToCollection();

    }
   #endregion
}
