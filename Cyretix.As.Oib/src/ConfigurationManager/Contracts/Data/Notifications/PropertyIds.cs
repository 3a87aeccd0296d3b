using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
    /// <summary>
    /// Defines the property ids of the different configuration classes.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public enum PropertyIds
    {
        /// <summary>
        /// Value not defined.
        /// </summary>
        [EnumMember]
        None = -1,

        #region Isa95Base

        /// <summary>
        /// Name of an Isa95Base object.
        /// </summary>
        [EnumMember]
        Isa95Base_Name,

        /// <summary>
        /// Comment of an Isa95Base object.
        /// </summary>
        [EnumMember]
        Isa95Base_Comment,

        /// <summary>
        /// Generic XML extension data of an Isa95Base object.
        /// </summary>
        [EnumMember]
        Isa95Base_ExtensionData,

        /// <summary>
        /// XML schema definition for the generic XML extension data of an Isa95Base object.
        /// </summary>
        [EnumMember]
        Isa95Base_ExtensionSchema,

        #endregion Isa95Base

        #region ServiceDescription

        /// <summary>
        /// ServiceDescription - ServiceName is used to identify the clients.
        /// When a client first requests the endpoint, its name is contained in the endpoint address for initial identification by the Configuration Manager.
        /// </summary>
        [EnumMember]
        ServiceDescription_ServiceName,

        /// <summary>
        /// ServiceDescription - ServiceVersion represent the version of the plugin running.
        /// </summary>
        [EnumMember]
        ServiceDescription_ServiceVersion,

        /// <summary>
        /// ServiceDescription - Product is used to identify the type of equipment which the plugin caters to e.g.
        /// TX200, TX300, P12, P16, INT etc.
        /// </summary>
        [EnumMember]
        ServiceDescription_Product,

        /// <summary>
        /// ServiceDescription - Description string should contain additional information about the plugin.
        /// </summary>
        [EnumMember]
        ServiceDescription_Description,

        /// <summary>
        /// ServiceDescription - Grouped is used to identify if the Plugin caters for a group of equipment simultaneously.
        /// </summary>
        [EnumMember]
        ServiceDescription_Grouped,

        /// <summary>
        /// ServiceDescription - EquipmentConnectorEndpoint is the endpoint address the Configuration Manager uses to communicate to the plugin.
        /// </summary>
        [EnumMember]
        ServiceDescription_EquipmentConnectorEndpoint,

        /// <summary>
        /// ServiceDescription - FactoryElementId is used to identify the types of configuration objects the plugin caters to e.g.
        /// Workcell, TransferElement
        /// </summary>
        [EnumMember]
        ServiceDescription_FactoryElementId,

        /// <summary>
        /// ServiceDescription - OIBInternalService when true shows that the Plugin is an internal OIB component.
        /// This has implications that certain interfaces must support working with OIB internal components.
        /// </summary>
        [EnumMember]
        ServiceDescription_OIBInternalService,

        /// <summary>
        /// ServiceDescription - GlobalService when true shows that the Plugin is a service which communicates with more than one machine.
        /// This has implications that certain interfaces must support clients(plugins) supporting more than one machine.
        /// </summary>
        [EnumMember]
        ServiceDescription_GlobalService,

        /// <summary>
        /// This endpoint is used by the system monitor tool to ping the plugin service the receives notifications from the CM.
        /// </summary>
        [EnumMember]
        ServiceDescription_HealthCheckEndpoint,

        /// <summary>
        /// Used by local factories to order the services when there is no connection to the external reference manager.
        /// </summary>
        [EnumMember]
        ServiceDescription_OrderIndex,

        /// <summary>
        /// Used by local factories to deactive the health check.
        /// </summary>
        [EnumMember]
        ServiceDescription_DeactivateHealthCheck,
        #endregion ServiceDescription
    }
}
