/*
 * Describes one reserve of a feeder by its division number and by the component's name and full
 * path.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class ReserveDetail : IReserveDetail
    {
        public int Division { get; set; }
        public string ComponentFullPath { get; set; }
        public string ComponentName { get; set; }
    }
}
