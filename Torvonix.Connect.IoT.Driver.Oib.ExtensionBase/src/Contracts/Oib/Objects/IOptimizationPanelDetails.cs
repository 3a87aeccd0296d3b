namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle Optimization Panel information
    /// </summary>
    public interface IOptimizationPanelDetails
    {
        /// <summary>
        /// Panel index
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// Panel Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// BoardSideName
        /// </summary>
        string BoardSideName { get; set; }
    }
}
