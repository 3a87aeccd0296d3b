using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    /// <summary>
    /// Flags type: modes can be combined, for example Normal | HeavyWeight = 1 | 8 = 9.
    /// </summary>
    [Flags]
    public enum PCBTransportMode
    {
        Undefined = 0,

        /// <summary>
        /// This is the default setting.
        /// After the placements the PCB will be moved to the outroad signal.
        /// </summary>
        Normal = 1 << 0,

        /// <summary>
        /// After the placements the complete PCB will be moved on the output conveyor.
        /// </summary>
        Lbo = 1 << 1,

        /// <summary>
        /// After the placements the PCB will be moved to the outroad signal 
        /// while the input conveyor will remain stopped.
        /// </summary>
        Stuffed = 1 << 2,

        /// <summary>
        /// Using this mode the gantry will travel slower.
        /// </summary>
        HeavyWeight = 1 << 3,

        /// <summary>
        /// All Placements for this PCB are placed at the first stopper.
        /// </summary>
        AllPlacementsAtFirstStopper = 1 << 4
    }
}
