/*
 * Numbers each material movement source with an explicit, gap-free value from 0 to 18, so every
 * value stays fixed if members are reordered.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums
{
    /// <summary>
    /// Related with OrderState in WSDL
    /// </summary>
    public enum MaterialMovementSourceValues
    {
        /// <summary>
        /// As the zero member, this is what an unassigned field of this enum holds.
        /// </summary>
        Unknown = 0,

        ManualSetupCenterGUIReleased = 1,

        SetupCenterScannerReleased = 2,

        StationReleased = 3,

        SetupCenterReleased = 4,

        PlacingATable = 5,

        RemovingATable = 6,

        PlacingAFeeder = 7,

        RemovingAFeeder = 8,

        SetupCenterInternal = 9,

        DockingStationReleased = 10,

        UpgradeInstallation = 11,

        PlacingACassette = 12,

        RemovingACassette = 13,

        PlacingACartridge = 14,

        RemovingACartridge = 15,

        TrayCarrierPlaced = 16,

        TrayCarrierRemoved = 17,

        TrayCarrierMoved = 18
    }
}
