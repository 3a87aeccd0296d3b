namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums
{
    /// <summary>
    /// Related with OrderID in WSDL
    /// </summary>
    public enum MaterialMovementActionValues
    {
        /// <summary>
        /// Filled component Packaging Unit placed into the machine
        /// </summary>
        SetPU = 1,

        /// <summary>
        /// Same component Packaging Unit that already exists in the machine is reeled, i.e. topped up
        /// </summary>
        RefillPU = 2,

        /// <summary>
        /// Empty PU teared down, i.e. removed from the machine
        /// </summary>
        TearDownPU = 3,

        /// <summary>
        /// A PU part was depalletized and inserted directly into the hardware
        /// (not required since V7.5, will be replaced by HardwareInserted in machine state)
        /// This state Indicates that the activity of the component, will be considered as a  "not taken material" until a real  "pickAndPlace" will occur.
        /// Which means, all the expired time of this state will be accumulated toward the real state.
        /// This state is related to SRU scenario.
        /// </summary>
        HardwareInsertedInTheStation = 7,


        /// <summary>
        /// A PU part was removed directly from the hardware 
        /// (not required since V7.5, will be replaced by HardwareRemoved in machine state)
        /// This state was orginally introduced to indicate that Quantity of the pu in the machine must be looked up
        /// And once that Quantity &lt; 1, then full pu removed and the state changed to Tear-Down.
        /// But after Mantis 51604, there is no update to the inventory
        /// This state is related to SRU scenario. 
        /// In this state, all the time that was mesured will be counted towards the real state.
        /// </summary>
        HardwareRemovedInTheStation = 8,

        /// <summary>
        /// There is no member for 4, 5 or 6, so an integer in that range received from the station
        /// casts to an unnamed value, and switches over this enum need a default branch.
        /// </summary>
        SplitOnePUInTwo = 9,

        /// <summary>
        /// Indicates that an entity that is defined to be active by default or
        /// already was deactivated is activated for the first time.
        /// </summary>
        ActivateTrack = 10
    }
}
