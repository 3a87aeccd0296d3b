using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Defines the object type of a specific object.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData, Name = "ObjectType")]
    public enum ObjectType
    {
        /// <summary>
        /// Initial value of the enum. Allows detection of an initial attribute such as the
        /// fromType in the CM tables. Type of this object cannot be combined.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Defines the object type WorkCell.
        /// </summary>
        [EnumMember]
        WorkCell = 1,

        /// <summary>
        /// Defines the object type ProductionLine.
        /// </summary>
        [EnumMember]
        ProductionLine = 2,

        /// <summary>
        /// Defines the object type Area.
        /// </summary>
        [EnumMember]
        Area = 3,

        /// <summary>
        /// Defines the object type Site.
        /// </summary>
        [EnumMember]
        Site = 4,

        /// <summary>
        /// Defines the object type Enterprise.
        /// </summary>
        [EnumMember]
        Enterprise = 5,

        /// <summary>
        /// Defines the object type StorageZone.
        /// </summary>
        [EnumMember]
        StorageZone = 6,

        /// <summary>
        /// Defines the object type StorageUnit.
        /// </summary>
        [EnumMember]
        StorageUnit = 7,

        /// <summary>
        /// Defines the object type ExternalReferencesManager.
        /// </summary>
        [EnumMember]
        ExternalReferencesManager = 8,

        /// <summary>
        /// Defines the object type ExternalReferences.
        /// </summary>
        [EnumMember]
        ExternalReferences = 9,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_1 = 10,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_2 = 11,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_3 = 12,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_4 = 13,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_5 = 14,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_6 = 15,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_7 = 16,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_8 = 17,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_9 = 18,

        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved_10 = 19
    }
}
