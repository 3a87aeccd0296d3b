namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///This enumeration may be used to make different kinds of settings for displaying boards.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardDisplayModes", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/" +
        "Architecture/Types/")]
    [System.Obsolete()]
    public enum BoardDisplayModes {
        
        /// <summary>
        ///Default value from enumeration.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
        
        /// <summary>
        ///Defines the board mode as "SolidBlack".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SolidBlack = 1,
        
        /// <summary>
        ///Defines the board mode as "Transparent".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transparent = 2,
        
        /// <summary>
        ///Defines the board mode as "Precedences".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Precedences = 3,
        
        /// <summary>
        ///Defines the board mode as "PrecedencesAll".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrecedencesAll = 4,
        
        /// <summary>
        ///Defines the board mode as "PrecedencesAdd".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrecedencesAdd = 5,
        
        /// <summary>
        ///Defines the board mode as "Precedences Finish".
        /// The procedure begins with placing component of the lowest priority.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrecedencesFinish = 6,
        
        /// <summary>
        ///Defines the board mode as "Support Pins 2D".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SupportPins2D = 7,
        
        /// <summary>
        ///Defines the board mode as "Support Pins 2D Recipe".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SupportPins2DRecipe = 8,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 8,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 9,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 10,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 11,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 12,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 13,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 14,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 15,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 16,
    }
}
