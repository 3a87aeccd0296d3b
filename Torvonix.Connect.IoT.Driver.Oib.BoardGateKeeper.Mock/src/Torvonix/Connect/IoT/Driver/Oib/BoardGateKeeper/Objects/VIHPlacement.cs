/*
 * Carries a panel name, a place flag and a reason string.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Objects
{
    public class VIHPlacement
    {
        public string PanelName { get; set; }

        public bool Place { get; set; }

        public string Reason { get; set; }
    }
}
