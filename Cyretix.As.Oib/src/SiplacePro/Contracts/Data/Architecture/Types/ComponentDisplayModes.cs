namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///This enumeration may be used to make different kinds of settings for displaying component outlines.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ComponentDisplayModes", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/" +
        "Architecture/Types/")]
    [System.Obsolete()]
    public enum ComponentDisplayModes {
        
        /// <summary>
        ///Default value from enumeration.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
        
        /// <summary>
        ///Defines the component display mode as "Polarity".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmphasizePolarized = 1,
        
        /// <summary>
        ///Defines the component display mode as "SolidWhite".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SolidWhite = 2,
        
        /// <summary>
        ///Defines the component display mode as "SimpleCircles".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SimpleCircles = 3,
        
        /// <summary>
        ///Defines the component display mode as "Precedences".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Precedences = 4,
        
        /// <summary>
        ///Defines the component display mode as "SemiTransparent".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SemiTransparent = 5,
        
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
