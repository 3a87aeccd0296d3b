/*
 * Holds one panel's placement outcome: its name, whether to place it, and why.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Objects
{
    public class VIHPlacement
    {
        public string PanelName { get; set; }
        public bool Place { get; set; }
        public string Reason { get; set; }
    }
}
