namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///This enumeration is used to configure the label shown on the placed component
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ComponentPlacementLabelOptions", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/" +
        "Architecture/Types/")]
    [System.Obsolete()]
    public enum ComponentPlacementLabelOptions {
        
        /// <summary>
        ///Default value from enumeration.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <summary>
        ///The reference designator of the component
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReferenceDesignator = 1,
        
        /// <summary>
        ///Component identity
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ComponentIdentity = 2,
        
        /// <summary>
        ///Component shape identity
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ComponentShapeIdentity = 3,
        
        /// <summary>
        ///Reserved
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 4,
        
        /// <summary>
        ///Reserved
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
