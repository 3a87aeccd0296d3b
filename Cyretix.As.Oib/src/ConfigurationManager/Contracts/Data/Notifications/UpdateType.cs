using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
    /// <summary>
    /// Defines the object update type
    /// </summary>
    [DataContract(Namespace=Constants.NamespaceUriData)]
    public enum UpdateType
    {
        /// <summary>
        /// Value not defined
        /// </summary>
        [EnumMember]
        None = -1,

        /// <summary>
        /// Update object state
        /// </summary>
        [EnumMember]
        UpdateObject = 0,

        /// <summary>
        /// Update list add operation
        /// </summary>
        [EnumMember]
        AddList,	

        /// <summary>
        /// Update list delete operation
        /// </summary>
        [EnumMember]
        DeleteList,

        /// <summary>
        /// Update list swap operation
        /// </summary>
        [EnumMember]
        SwapList,

        /// <summary>
        /// Update list clear operation
        /// </summary>
        [EnumMember]
        ClearList,

        /// <summary>
        /// Update list move operation
        /// </summary>
        [EnumMember]
        MoveList,

        /// <summary>
        /// Update dictionary add operation
        /// </summary>
        [EnumMember]
        AddDictionary,

        /// <summary>
        /// Update dictionary delete operation
        /// </summary>
        [EnumMember]
        DeleteDictionary,

        /// <summary>
        /// Update dictionary clear operation
        /// </summary>
        [EnumMember]
        ClearDictionary,

        /// <summary>
        /// Update set add operation
        /// </summary>
        [EnumMember]
        AddSet,

        /// <summary>
        /// Update set delete operation
        /// </summary>
        [EnumMember]
        DeleteSet,

        /// <summary>
        /// Update set clear operation
        /// </summary>
        [EnumMember]
        ClearSet,

        /// <summary>
        /// Update list rearrange operation
        /// </summary>
        [EnumMember]
        RearrangeList,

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
