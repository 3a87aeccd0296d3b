namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Side of the fixed rail; members are marked so that they serialise by name.
    /// </summary>
    public enum FixedRailType {
        
        /// <summary>
        /// Left fixed rail type
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left,
        
        /// <summary>
        /// Right fixed rail type
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right,
    }
}
