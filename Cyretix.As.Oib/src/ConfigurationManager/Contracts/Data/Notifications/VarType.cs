using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
    /// <summary>
    /// Defines the variant types that are used for communication
    /// </summary>
    [DataContract(Namespace=Constants.NamespaceUriData)]
    public enum VarType
    {
        /// <summary>
        ///  Variant with empty value
        /// </summary>
        [EnumMember]
        None = -1,

        /// <summary>
        /// Variant with 32 bit integer as value
        /// </summary>
        [EnumMember]
        Int = 0,	    

        /// <summary>
        /// Variant with 64 bit double as vlaue
        /// </summary>
        [EnumMember]
        Double,

        /// <summary>
        /// Variant with datetime as value
        /// </summary>
        [EnumMember]
        DateTime,

        /// <summary>
        /// Variant with string as value
        /// </summary>
        [EnumMember]
        String,

        /// <summary>
        /// Variant with bool as value
        /// </summary>
        [EnumMember]
        Bool,

        /// <summary>
        /// Variant with reference type as value
        /// </summary>
        [EnumMember]
		ReferenceType = 6,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_1,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_2,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_3,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_4,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_5,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_6,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_7,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_8,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_9,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]       
        Reserved_10
    }
}
