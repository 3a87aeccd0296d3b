using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
    /// <summary>
    /// Defines the association id for each configuration class.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public enum AssociationIds
    {
        /// <summary>
        /// No association defined.
        /// </summary>
        [EnumMember]
        None = -1,

        #region ISA95 Base

        #region Isa95Base - List
        /// <summary>
        /// The predecessors of an object.
        /// </summary>
        [EnumMember]
        Isa95Base_Predecessors,

        /// <summary>
        /// The successors of an object.
        /// </summary>
        [EnumMember]
        Isa95Base_Successors,

        /// <summary>
        /// The Custom Attributes of an object.
        /// </summary>
        [EnumMember]
        Isa95Base_CustomAttributes,

        #endregion Isa95Base - List

        #endregion ISA95 Base

        #region Enterprise

        #region Enterprise - List

        /// <summary>
        /// Sites of an enterprise.
        /// </summary>
        [EnumMember]
        Enterise_Sites,

        #endregion Enterprise - List

        #endregion

        #region Site

        #region Site - List

        /// <summary>
        /// Areas of a site.
        /// </summary>
        [EnumMember]
        Site_Areas,

        /// <summary>
        /// ProductionLines of a site.
        /// </summary>
        [EnumMember]
        Site_ProductionLines,

        /// <summary>
        /// WorkCells of a site.
        /// </summary>
        [EnumMember]
        Site_WorkCells,

        #endregion Site - List

        #endregion Site 

        #region Area

        #region Area - List

        /// <summary>
        /// ProductionLines of an area.
        /// </summary>
        [EnumMember]
        Area_ProductionLines,

        /// <summary>
        /// WorkCells of an area.
        /// </summary>
        [EnumMember]
        Area_WorkCells,

        /// <summary>
        /// StorageZones of an area.
        /// </summary>
        [EnumMember]
        Area_StorageZones,

        #endregion Area - List

        #endregion Area

        #region ProductionLine

        #region ProductionLine - List

        /// <summary>
        /// WorkCells of a production line.
        /// </summary>
        [EnumMember]
        ProductionLine_WorkCells,

        #endregion ProductionLine - List

        #endregion ProductionLine 

        #region WorkCell

        #region Workcell - List

        /// <summary>
        /// Subworkcells of a production line.
        /// </summary>
        [EnumMember]
        WorkCell_SubWorkCells,

        #endregion Workcell - List

        #endregion WorkCell

        #region StorageZone 

        #region StorageZone - List

        /// <summary>
        /// StorageUnits of a storage zone.
        /// </summary>
        [EnumMember]
        StorageZone_StorageUnits,
        #endregion StorageZone - List

        #endregion StorageZone 

        #region ExternalReferencesManager 

        #region ExternalReferencesManager - List

        /// Represents a map containing clients and their references.
        /// String is the id of the client(ClientID).
        [EnumMember]
        ExternalReferencesManager_ReferencesOfClient,

        #endregion ExternalReferencesManager - List

        #endregion ExternalReferencesManager

        #region ExternalReferences 

        #region ExternalReferences - List

        /// <summary>
        /// List of referenced objects.
        /// </summary>
        [EnumMember]
        ExternalReferences_ReferencedObjects,

        #endregion ExternalReferences - List

        #endregion ExternalReferences 

        #region Reserved 1-20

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
        Reserved_10,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_11,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_12,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_13,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_14,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_15,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_16,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_17,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_18,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_19,

        /// <summary>
        /// Reserved instance 
        /// </summary>
        [EnumMember]
        Reserved_20
        #endregion Reserved 1-20

    }
}
