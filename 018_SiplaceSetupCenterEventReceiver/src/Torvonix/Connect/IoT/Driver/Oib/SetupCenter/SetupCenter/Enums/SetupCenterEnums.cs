/*
 * Maps raw integer codes for material movements to names, one enum for the kind of action and one
 * for where the movement came from.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums
{
    /// <summary>
    /// Values are fixed explicitly, so casting 4, 5 or 6 yields an unnamed value. There is no zero
    /// member, so a default instance is unnamed too.
    /// </summary>
    public enum MaterialMovementActionValues
    {
        SetPU =1,
        RefillPU = 2,
        TearDownPU =3,
        HardwareInsertedInTheStation =7,
        HardwareRemovedInTheStation =8,
        SplitOnePUInTwo = 9,
        ActivateTrack = 10
    }

    public enum MaterialMovementSourceValues
    {
        /// <summary>
        /// Zero is the enum's default, so an unassigned field reads as Unknown.
        /// </summary>
        Unknown = 0,
        ManualSetupCenterGUIReleased =1,
        SetupCenterScannerReleased =2,
        StationReleased =3,
        SetupCenterReleased =4,
        PlacingATable = 5,
        RemovingATable = 6,
        PlacingAFeeder =7,
        RemovingAFeeder = 8,
        SetupCenterInternal = 9,
        DockingStationReleased = 10,
        UpgradeInstallation = 11,
        PlacingACassette = 12,
        RemovingACassette = 13,
        PlacingACartridge = 14,
        RemovingACartridge = 15,
        TrayCarrierPlaced =16,
        TrayCarrierRemoved = 17,
        TrayCarrierMoved = 18
    }
}
