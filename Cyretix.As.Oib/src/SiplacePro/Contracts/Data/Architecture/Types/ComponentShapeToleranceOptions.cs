namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///This enumeration may be used, e.g. to set the appearance or shape of the component shape tolerance.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ComponentShapeToleranceOptions", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/" +
        "Architecture/Types/")]
    [System.Obsolete()]
    public enum ComponentShapeToleranceOptions {
        
        /// <summary>
        ///Default value from enumeration.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <summary>
        ///Component shape tolerance mode is used to display rectangular tolerances.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rectangular = 1,
        
        /// <summary>
        ///Component shape tolerance mode is used to display circular tolerances.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Circular = 2,
        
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
