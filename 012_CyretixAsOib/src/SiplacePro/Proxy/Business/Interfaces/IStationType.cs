namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System.Collections;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Station type with restrictions, allowed feeders and velocity profiles.
    /// </summary>
    public interface IStationType : IObject {
        
        /// <summary>
        /// Untyped dictionary, so callers must cast its keys and values.
        /// </summary>
        IDictionary Restrictions { get; }
        
        /// <summary>
        /// Given are the 3D coordinates of the ECs allowed for the PI-IPC-Stop- position of either the first rail or the second rail.
        /// It is necessary to have the two points for the first/second rail (indicated by the parameter 
        /// fixed rail orientation) because the rails are oriented towards to the transport direction of 
        /// the PCB.
        /// </summary>
        /// <param name="nFixedRailOrientation">Fixed rail orientation.</param>
        Point3d[] GetPIIPCBStopEdges(FixedConveyorRailOrientation nFixedRailOrientation);
        
        /// <summary>
        /// Untyped dictionary that maps versions to the feeder types allowed for them.
        /// </summary>
        IDictionary VersionDependentAllowedFeederTypes { get; }
        
        /// <summary>
        /// Untyped dictionary that maps versions to velocity profiles.
        /// </summary>
        IDictionary VersionDependentVelocityProfiles { get; }
        
        /// <summary>
        /// Defaults to Undef.
        /// </summary>
        [DefaultValue(SWPlatform.Undef)]
        SWPlatform SWPlatform { get; }
    }
}
