namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    
    
    /// <summary>
    /// A slot in a feeder that holds one component and its feeder offset.
    /// </summary>
    public interface IReserve : IObject {
        
        /// <summary>
        /// Gets or sets the status, whether this component is fixed to this reserve or not.
        /// </summary>
        bool ComponentIsFixed { get; set; }
        
        /// <summary>
        /// Gets the representative component cycle for placing this component.
        /// </summary>
        int CycleTime { get; set; }
        
        /// <summary>
        /// Gets the representative component wait time for placing this component.
        /// </summary>
        int HeadWaitTime { get; set; }
        
        /// <summary>
        /// Gets the feeder offset of the assigned component.
        /// </summary>
        FeederOffset FeederOffset { get; }
        
        /// <summary>
        /// Gets the assigned component from this reserve.
        /// </summary>
        Component Component { get; }
        
        /// <summary>
        /// Gets or sets the assigned component object from this reserve.
        /// </summary>
        Component ComponentObject { get; set; }
        
        /// <summary>
        /// Type of this reserve.
        /// </summary>
        IReserveType ReserveType { get; }
        
        /// <summary>
        /// Assigns a component with a feeder offset to this reserve.
        /// </summary>
        /// <param name="pComponent">Component object that will be assigned to the reserve.</param>
        /// <param name="pFeederOffset">Reference to the <see cref="FeederOffset"/> object.</param>
        /// <param name="bIsFixed">Sets the status, whether this component is fixed to this reserve or not.</param>
        /// <returns></returns>
        bool AssignComponentAndOffset(Component pComponent, FeederOffset pFeederOffset, bool bIsFixed);
        
        /// <summary>
        /// Int OID; it has no long form here.
        /// </summary>
        int OID { get; }
    }
}
