namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle reserve detail information
    /// </summary>
    public interface IReserveDetail
    {
        /// <summary>
        /// Division
        /// </summary>
        int Division { get; set; }

        /// <summary>
        /// ComponentFullPath
        /// </summary>
        string ComponentFullPath { get; set; }

        /// <summary>
        /// ComponentName
        /// </summary>
        string ComponentName { get; set; }
    }
}
