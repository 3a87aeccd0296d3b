namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///This enumeration may be used to make different kinds of settings, e.g. for outline modes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OutlineModes", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/" +
        "Architecture/Types/")]
    [System.Obsolete()]
    public enum OutlineModes {
        
        /// <summary>
        ///Default value from enumeration.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <summary>
        ///Advises the user to point to a location in the Interactive Editor's work area.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Point = 1,
        
        /// <summary>
        ///Advises the user to define a rectangular shape in the Interactive Editor's work area.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rectangle = 2,
        
        /// <summary>
        ///Advises the user to define a polygon shape in the Interactive Editor's work area.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Polygon = 3,
        
        /// <summary>
        ///Defines the outline mode as create BGA/LGA.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RectangleBallGridArray = 4,
        
        /// <summary>
        ///Advises the user to define a rectangular shape for unzoom or zoom.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BoxZoom = 5,
        
        /// <summary>
        ///Advises the user to apply a selection size using the mouse in the Interactive Editor's work area.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resizing = 6,
        
        /// <summary>
        ///Defines the outline mode as create all panels.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RepeatRectangle = 7,
        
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
