namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///This enumeration may be used to make different kinds of settings for displaying groups and components of group.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="GroupDisplayModes", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/" +
        "Architecture/Types/")]
    [System.Obsolete()]
    public enum GroupDisplayModes {
        
        /// <summary>
        ///Defines the group display mode as both components of the group.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Both = 0,
        
        /// <summary>
        ///Defines the group display mode as only the components of group ICOS.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ICOS = 1,
        
        /// <summary>
        ///Defines the group display mode as only the component relative to the Vision system.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIPLACEVision = 2,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved0 = 3,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 4,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 5,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 6,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 7,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 8,
    }
}
