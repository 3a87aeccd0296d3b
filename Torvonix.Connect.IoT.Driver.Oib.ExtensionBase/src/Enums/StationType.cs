namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums
{
    /// <summary>
    /// Station types available
    /// </summary>
    public enum StationType
    {
        /// <summary>
        /// Pick and place (siplace)
        /// </summary>
        PickAndPlace = 0,

        /// <summary>
        /// Printer (zenverix)
        /// </summary>
        Printer = 1,
        
        /// <summary>
        /// Generic device
        /// </summary>
        GenericDevice = 2,

        /// <summary>
        /// Inspection system
        /// </summary>
        InspectionSystem = 3
    }
}
