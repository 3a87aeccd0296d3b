using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    /// <summary>
    /// Contains all configuration public methods.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    [ServiceKnownType(typeof(Area))]
    [ServiceKnownType(typeof(Enterprise))]
    [ServiceKnownType(typeof(ProductionLine))]
    [ServiceKnownType(typeof(Site))]
    [ServiceKnownType(typeof(WorkCell))]
    [ServiceKnownType(typeof(StorageUnit))]
    [ServiceKnownType(typeof(StorageZone))]
    public interface IConfigurationManager
    {
        #region Methods

        /// <summary>
        /// Used to load the configuration data.
        /// </summary>
        /// <returns>
        /// The loaded configuration data complete with excessive relationship references.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        Data.ConfigurationManager Load();

        /// <summary>
        /// Same operation shape as Load, but serialized with ReferencePreservingDataContractFormat.
        /// Clients must use the matching formatter on their side of the contract.
        /// </summary>
        [OperationContract]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(ConfigurationManagerFault))]
        Data.ConfigurationManager LoadNi();

        /// <summary>
        /// Used to save configuration data.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Pre-condition: 1.) No conflicts 2.) Pathname is valid 3.) All alone objects have a parent 4.)
        /// Out-relationships for ProductionLine must be defined
        /// </para>
        /// </remarks>
        /// <param name="configurationManager">The configuration manager.</param>
        /// <returns>
        /// A boolean acknowledging the success of the save operation.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        bool Save(Data.ConfigurationManager configurationManager);

        /// <summary>
        /// Gets the object name (=AlmStringLength) from the CM database,
        /// </summary>
        /// <param name="nOID">ID of the object.</param> 
        /// <param name="nOT">ObjectType of the object.</param>
        /// <returns>Name of the object as string.</returns>
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        string GetObjectName(int nOID, ObjectType nOT);

        /// <summary>
        /// Gets the object ID (=generic ID of type ModObjId) from the CM database.
        /// </summary>
        /// <param name="strObjectName">Name of the object.</param> 
        /// <param name="nOT">ObjectType of the object.</param>
        /// <returns>Object ID as integer.</returns>
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        int GetObjectId(string strObjectName, ObjectType nOT);
        
        /// <summary>
        /// Gets the object from the CM database.
        /// </summary>
        /// <param name="nOID">ID of the object.</param>
        /// <returns>Object as <see cref="Isa95Base"/>.</returns>
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        Isa95Base GetObject(int nOID);

        /// <summary>
        /// Gets the object ID (=generic ID of type ModObjId) from the CM database.
        /// </summary>
        /// <param name="strObjectPath">Path of the object.</param> 
        /// <param name="nOT">ObjectType of the object.</param>
        /// <returns>Object ID as integer.</returns>
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        int GetObjectIdByPath(string strObjectPath, ObjectType nOT);

        /// <summary>
        /// Gets the object from the CM database.
        /// </summary>
        /// <param name="configurationObject">Child object.</param>
        /// <returns>Parent object as <see cref="Isa95Base"/>.</returns>
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        Isa95Base GetParent(Isa95Base configurationObject);

        /// <summary>
        /// Also uses ReferencePreservingDataContractFormat, unlike the other lookups. The formatter
        /// must stay in step between service and client.
        /// </summary>
        [OperationContract]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(ConfigurationManagerFault))]
        ExternalReferencesManager LoadExternalReferences();

        /// <summary>
        /// Gets the details of the CM service endpoint content(EndpointAddress, Binding, binding config)
        /// </summary>
        /// <param name="request">A Request object to query details of the Servive from the CM database.</param>
        /// <returns>Service endpoint details.</returns>
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        GetCMServiceDetailsResponse GetCMServiceDetails(GetCMServiceDetailsRequest request);

        #endregion
    }
}
