using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The Name given in each OperationContract is the operation name on the wire and the C# method
    /// name is not, so a method can be renamed freely, but changing a Name breaks every client
    /// built against the current contract.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayReserveType", SessionMode = SessionMode.Required)]
    public interface ITrayReserveType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Add key-pair value to collection. 
        /// 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value1">Configured feeder speed profile; NOTE: This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FeederSpeedProfilesAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesAdd(int nOid, int key1, int value1);
        /// <summary>
        /// Remove key-pair value from collection. 
        /// 
        /// NOTE: This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FeederSpeedProfilesRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesRemove(int nOid, int key1);
        /// <summary>
        /// Clear key-pair value from collection. 
        /// 
        /// NOTE: This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "FeederSpeedProfilesClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederSpeedProfilesClear(int nOid);
        /// <summary>
        /// Add key-pair value to collection
        /// 
        /// NOTE: This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>New key.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FeederSpeedProfilesAdd2"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        int FeederSpeedProfilesAdd2(int nOid, int key1, int value1);
        /// <summary>
        /// Remove key-pair value from collection. 
        /// 
        /// NOTE: This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FeederSpeedProfilesRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesRemove_Long(long nOid, int key1);
        /// <summary>
        /// Clear key-pair value from collection. 
        /// 
        /// NOTE: This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "FeederSpeedProfilesClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederSpeedProfilesClear_Long(long nOid);
        /// <summary>
        /// Add key-pair value to collection
        /// 
        /// NOTE: This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>New key.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FeederSpeedProfilesAdd2_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        int FeederSpeedProfilesAdd2_Long(long nOid, int key1, int value1);
        /// <summary>
        /// Reads the object Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from PFF file.
        /// </summary>
        /// <param name="strPathName">Path to the file.</param>
        /// <returns>The loaded object or null.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "Load"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType Load(string strPathName);
        /// <summary>
        /// Reads the object Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from PFF file. It performs read without record locking and so the "Ni" suffixed operation. (Note, that the model data written by the SIPLACE Pro application, configuration changes the component data, the SIPLACE Board Operation in the SIPLACE Pro default database is without explicit database access protection and all modification routines use briefly exclusive access.)
        /// </summary>
        /// <param name="strPathName">Path to the file.</param>
        /// <returns>The loaded object or null.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "LoadNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType LoadNi(string strPathName);
        /// <summary>
        /// Loads an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from current "work [package]" and returns a reference to the object in the data interface.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>Read c++ object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "LoadFromId"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType Load(int nOid);
        /// <summary>
        /// Loads an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from current "work [package]" and returns a reference to the object in the data interface.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>Read c++ object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "LoadFromId_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType Load_Long(long nOid);
        /// <summary>
        /// Loads an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from current "work [package]" and returns a reference to the object in the data interface. It performs read without record locking and so the "Ni" suffixed operation. (Note, that the model data written by the SIPLACE Pro application, configuration changes the component data, the SIPLACE Board Operation in the SIPLACE Pro default database is without explicit database access protection and all modification routines use briefly exclusive access.)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>Read c++ object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "LoadFromIdNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TrayReserveType LoadNi(int nOid);
        /// <summary>
        /// Loads an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from current "work [package]" and returns a reference to the object in the data interface. It performs read without record locking and so the "Ni" suffixed operation. (Note, that the model data written by the SIPLACE Pro application, configuration changes the component data, the SIPLACE Board Operation in the SIPLACE Pro default database is without explicit database access protection and all modification routines use briefly exclusive access.)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>Read c++ object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "LoadFromIdNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType LoadNi_Long(long nOid);
        /// <summary>
        /// Loads multiple instances of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from current work or service work package.
        /// It performs read without record locking (note, that the model data written by the SIPLACE Pro application, configuration changes the component data, the SIPLACE Board Operation in the SIPLACE Pro default database is without explicit database access protection and all modification routines use briefly exclusive access).
        /// </summary>
        /// <param name="idsOfObjects">The OIDs of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType or null for all objects of that type. Note, that a dictionary can't hold a null entry and thus a NullReferenceException may be thrown if a dictionary with key null is accessed.</param>
        /// <returns>Dictionary with OID as key and the retrieved instance as value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, TrayReserveType> LoadMultiple(List<long> idsOfObjects);
        /// <summary>
        /// Creates an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from the specified folder and returns a reference to the object in the data interface.
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <returns>The created object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CreateFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType CreateFromFolder(int nFolderId);
        /// <summary>
        /// Creates an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from the specified folder and returns a reference to the object in the data interface.
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <returns>The created object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateFromFolder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType CreateFromFolder_Long(long nFolderId);
        /// <summary>
        /// Creates an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from the specified folder and returns a reference to the object in the data interface..
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <param name="strName">Initial value for the SIPLACE Pro Server's "Name" property ("work.[package].names" database table or SIPLACE Pro UI Explorer view "Name").</param>
        /// <param name="strUserText">Initial value for the SIPLACE Pro Server's "User Text" property ("work.[package].user_texts" database table or SIPLACE Pro UI Explorer view "User Text")</param>
        /// <returns>The created object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CreateFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        /// <summary>
        /// Creates an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from the specified folder and returns a reference to the object in the data interface..
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <param name="strName">Initial value for the SIPLACE Pro Server's "Name" property ("work.[package].names" database table or SIPLACE Pro UI Explorer view "Name").</param>
        /// <param name="strUserText">Initial value for the SIPLACE Pro Server's "User Text" property ("work.[package].user_texts" database table or SIPLACE Pro UI Explorer view "User Text")</param>
        /// <returns>The created object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        /// <summary>
        /// Creates an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from the specified folder and returns a reference to the object in the data interface..
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <param name="strName">Initial value for the SIPLACE Pro Server's "Name" property ("work.[package].names" database table or SIPLACE Pro UI Explorer view "Name").</param>
        /// <returns>The created object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TrayReserveType CreateFromFolderWithName(int nFolderId, string strName);
        /// <summary>
        /// Creates an instance of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType from the specified folder and returns a reference to the object in the data interface..
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <param name="strName">Initial value for the SIPLACE Pro Server's "Name" property ("work.[package].names" database table or SIPLACE Pro UI Explorer view "Name").</param>
        /// <returns>The created object.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateFromFolderWithName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType CreateFromFolderWithName_Long(long nFolderId, string strName);
        /// <summary>
        /// Creates an identity object from the specified folder.
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <returns>The created identity (no SIPLACE Pro instance is created at this time).</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateIdentityFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);
        /// <summary>
        /// Creates an identity object from the specified folder.
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <returns>The created identity (no SIPLACE Pro instance is created at this time).</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateIdentityFromFolder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);
        /// <summary>
        /// Creates an identity object from the specified folder.
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <param name="strName">Initial value for the SIPLACE Pro Server's "Name" property ("work.[package].names" database table or SIPLACE Pro UI Explorer view "Name").</param>
        /// <param name="strUserText">Initial value for the SIPLACE Pro Server's "User Text" property ("work.[package].user_texts" database table or SIPLACE Pro UI Explorer view "User Text")</param>
        /// <returns>The created identity (no SIPLACE Pro instance is created at this time).</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        /// <summary>
        /// Creates an identity object from the specified folder.
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <param name="strName">Initial value for the SIPLACE Pro Server's "Name" property ("work.[package].names" database table or SIPLACE Pro UI Explorer view "Name").</param>
        /// <param name="strUserText">Initial value for the SIPLACE Pro Server's "User Text" property ("work.[package].user_texts" database table or SIPLACE Pro UI Explorer view "User Text")</param>
        /// <returns>The created identity (no SIPLACE Pro instance is created at this time).</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        /// <summary>
        /// Creates an identity object from the specified folder.
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <param name="strName">Initial value for the SIPLACE Pro Server's "Name" property ("work.[package].names" database table or SIPLACE Pro UI Explorer view "Name").</param>
        /// <returns>The created identity (no SIPLACE Pro instance is created at this time).</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        /// <summary>
        /// Creates an identity object from the specified folder.
        /// </summary>
        /// <param name="nFolderId">The OID of the folder. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Directory.</param>
        /// <param name="strName">Initial value for the SIPLACE Pro Server's "Name" property ("work.[package].names" database table or SIPLACE Pro UI Explorer view "Name").</param>
        /// <returns>The created identity (no SIPLACE Pro instance is created at this time).</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        /// <summary>
        /// Deletes an object in SIPLACE Pro.
        /// </summary>
        /// <param name="identity">The identity of the object to be deleted.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "DeleteFromIdentity"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void Delete(Identity identity);
        /// <summary>
        /// Retrieves a value describing whether a specific feeder setting is applicable to this specific tray.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="setting">Specifies the feeder setting for which to check applicability.</param>
        /// <returns>True if the input feeder setting is applicable, False otherwise.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsFeederSettingSupported_Int(int nOid, int setting);
        /// <summary>
        /// Retrieves a value describing whether a specific feeder setting is applicable to this specific tray.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="setting">Specifies the feeder setting for which to check applicability.</param>
        /// <returns>True if the input feeder setting is applicable, False otherwise.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsFeederSettingSupported_Int_Long(long nOid, int setting);
        /// <summary>
        /// Returns the width and height of the tray.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="pdX">Is assigned the width</param>
        /// <param name="pdY">Is assigned the height</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY);
        /// <summary>
        /// Returns the width and height of the tray.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="pdX">Is assigned the width</param>
        /// <param name="pdY">Is assigned the height</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY);
        /// <summary>
        /// Sets the width and height of the tray.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="dX">The new width</param>
        /// <param name="dY">The new height</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetSize(int nOid, double dX, double dY);
        /// <summary>
        /// Sets the width and height of the tray.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="dX">The new width</param>
        /// <param name="dY">The new height</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetSize_Long(long nOid, double dX, double dY);
        /// <summary>
        /// Returns the X and Y offset.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="pdX">Is assigned the X offset</param>
        /// <param name="pdY">Is assigned the Y offset</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);
        /// <summary>
        /// Returns the X and Y offset.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="pdX">Is assigned the X offset</param>
        /// <param name="pdY">Is assigned the Y offset</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY);
        /// <summary>
        /// Sets the X and Y offset.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="dX">The new X offset</param>
        /// <param name="dY">The new Y offset</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffsetZeroPoint(int nOid, double dX, double dY);
        /// <summary>
        /// Sets the X and Y offset.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="dX">The new X offset</param>
        /// <param name="dY">The new Y offset</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint_Long(long nOid, double dX, double dY);
        /// <summary>
        /// Calculates the margins of the tray.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CalculateMargins(int nOid);
        /// <summary>
        /// Calculates the margins of the tray.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void CalculateMargins_Long(long nOid);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Species_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Species_Int(int nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Species_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Species_Int_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Species"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Species(int nOid, ReserveSpecies value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PickUpPlaceY_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickUpPlaceY_Int(int nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PickUpPlaceY_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickUpPlaceY_Int_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PickUpPlaceY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickUpPlaceY(int nOid, PickUpPlaceY value);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0 and will be removed in future versions of OIB.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_UsersFirstReceptacle_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UsersFirstReceptacle_Int(int nOid, int value);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0 and will be removed in future versions of OIB.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_UsersFirstReceptacle_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsersFirstReceptacle_Int_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0 and will be removed in future versions of OIB.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_UsersFirstReceptacle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UsersFirstReceptacle(int nOid, UsersFirstReceptacle value);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0 and will be removed in future versions of OIB.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_CycleTime"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CycleTime(int nOid, int value);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0 and will be removed in future versions of OIB.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_CycleTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CycleTime_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0 and will be removed in future versions of OIB.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_HeadWaitTime"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadWaitTime(int nOid, int value);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0 and will be removed in future versions of OIB.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_HeadWaitTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HeadWaitTime_Long(long nOid, int value);
        /// <summary>
        /// Read-only. Returns the position of the first receptacle on the components axis.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_FirstReceptacleLocationX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FirstReceptacleLocationX(int nOid, double value);
        /// <summary>
        /// Read-only. Returns the position of the first receptacle on the components axis.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_FirstReceptacleLocationX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FirstReceptacleLocationX_Long(long nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SizeX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(int nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SizeX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, double value);
        /// <summary>
        /// Read-only. Returns the position of the first receptacle on the placement axis.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_FirstReceptacleLocationY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FirstReceptacleLocationY(int nOid, double value);
        /// <summary>
        /// Read-only. Returns the position of the first receptacle on the placement axis.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_FirstReceptacleLocationY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FirstReceptacleLocationY_Long(long nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SizeY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(int nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SizeY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_OffsetZeroPointX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointX(int nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_OffsetZeroPointX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(long nOid, double value);
        /// <summary>
        /// Returns the margin on X start
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_LeftMargin"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_LeftMargin(int nOid);
        /// <summary>
        /// Returns the margin on X start
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_LeftMargin_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LeftMargin_Long(long nOid);
        /// <summary>
        /// Sets the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_LeftMargin"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LeftMargin(int nOid, double value);
        /// <summary>
        /// Sets the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_LeftMargin_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeftMargin_Long(long nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_OffsetZeroPointY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointY(int nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_OffsetZeroPointY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(long nOid, double value);
        /// <summary>
        /// Returns the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_RightMargin"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_RightMargin(int nOid);
        /// <summary>
        /// Returns the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_RightMargin_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_RightMargin_Long(long nOid);
        /// <summary>
        /// Sets the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_RightMargin"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RightMargin(int nOid, double value);
        /// <summary>
        /// Sets the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_RightMargin_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RightMargin_Long(long nOid, double value);
        /// <summary>
        /// Returns the margin of the front edge (at the factory gate see SIPLACE Pro UI)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TopMargin"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_TopMargin(int nOid);
        /// <summary>
        /// Returns the margin of the front edge (at the factory gate see SIPLACE Pro UI)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TopMargin_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_TopMargin_Long(long nOid);
        /// <summary>
        /// Sets the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_TopMargin"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopMargin(int nOid, double value);
        /// <summary>
        /// Sets the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_TopMargin_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopMargin_Long(long nOid, double value);
        /// <summary>
        /// Sets the assigned transport color
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Color"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, System.Drawing.Color value);
        /// <summary>
        /// Sets the assigned transport color
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Color_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, System.Drawing.Color value);
        /// <summary>
        /// Returns the margin of the rear edge
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_BottomMargin"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_BottomMargin(int nOid);
        /// <summary>
        /// Returns the margin of the rear edge
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_BottomMargin_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_BottomMargin_Long(long nOid);
        /// <summary>
        /// Sets the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_BottomMargin"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomMargin(int nOid, double value);
        /// <summary>
        /// Sets the margin
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_BottomMargin_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomMargin_Long(long nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_ConsiderComponentHeight"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConsiderComponentHeight(int nOid, bool value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_ConsiderComponentHeight_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConsiderComponentHeight_Long(long nOid, bool value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_AsymmetricDefaultMarginX_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AsymmetricDefaultMarginX_Int(int nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_AsymmetricDefaultMarginX_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginX_Int_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_AsymmetricDefaultMarginX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AsymmetricDefaultMarginX(int nOid, MarginX value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_AsymmetricDefaultMarginY_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AsymmetricDefaultMarginY_Int(int nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_AsymmetricDefaultMarginY_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginY_Int_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_AsymmetricDefaultMarginY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AsymmetricDefaultMarginY(int nOid, MarginY value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_DefaultFeederSpeedProfile"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederSpeedProfile(int nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_DefaultFeederSpeedProfile_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederSpeedProfile_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_AsymmetricMargins"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AsymmetricMargins(int nOid, bool value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_AsymmetricMargins_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AsymmetricMargins_Long(long nOid, bool value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PickUpPlaceX_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickUpPlaceX_Int(int nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PickUpPlaceX_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickUpPlaceX_Int_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_BaseTypeID_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BaseTypeID_Int(int nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_BaseTypeID_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_BaseTypeID"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BaseTypeID(int nOid, ResourceIDs value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_DefaultFeederType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederType(int nOid, System.Nullable<int> value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_DefaultFeederType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederType_Long(long nOid, System.Nullable<long> value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_IncompleteTrayDescription"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IncompleteTrayDescription(int nOid, bool value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_IncompleteTrayDescription_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IncompleteTrayDescription_Long(long nOid, bool value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_OverallHeight"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OverallHeight(int nOid, double value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_OverallHeight_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OverallHeight_Long(long nOid, double value);
        /// <summary>
        /// This is a read-only only attribute and identifies whether the reserve refers to non SIPLACE Pro standard reserves (the SIPLACE Pro standard reserves are defined in the
        /// "Cyretix.As.Server.Business.Types.SIPLACEProResourceIDs" [Cyretix.As.Server.Business.Types.32bit.fdl] enumeration).
        /// 
        /// This means, with unknown base reserve id, it can be identified a custom reserve and will be returned true.
        /// If the base reserve id is known, it will return false (see SIPLACE Pro UI, Reserve List, Feeder Column = Custom).
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_IsCustomObject"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsCustomObject(int nOid);
        /// <summary>
        /// This is a read-only only attribute and identifies whether the reserve refers to non SIPLACE Pro standard reserves (the SIPLACE Pro standard reserves are defined in the
        /// "Cyretix.As.Server.Business.Types.SIPLACEProResourceIDs" [Cyretix.As.Server.Business.Types.32bit.fdl] enumeration).
        /// 
        /// This means, with unknown base reserve id, it can be identified a custom reserve and will be returned true.
        /// If the base reserve id is known, it will return false (see SIPLACE Pro UI, Reserve List, Feeder Column = Custom).
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_IsCustomObject_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsCustomObject_Long(long nOid);
        /// <summary>
        /// Read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_BaseResourceObjectId_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BaseResourceObjectId_Int(int nOid);
        /// <summary>
        /// Read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_BaseResourceObjectId_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BaseResourceObjectId_Int_Long(long nOid);
        /// <summary>
        /// Read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_BaseResourceObjectId"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ResourceIDs get_BaseResourceObjectId(int nOid);
        /// <summary>
        /// Read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [System.Obsolete]
        [OperationContract(Name = "get_BaseResourceObjectId_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ResourceIDs get_BaseResourceObjectId_Long(long nOid);
        /// <summary>
        /// Read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Length"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Length(int nOid);
        /// <summary>
        /// Read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Length_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Length_Long(long nOid);
        /// <summary>
        /// Set the length
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Length"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, double value);
        /// <summary>
        /// Set the length
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Length_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, double value);
        /// <summary>
        /// Read the width
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Width"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Width(int nOid);
        /// <summary>
        /// Read the width
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Width_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Width_Long(long nOid);
        /// <summary>
        /// Set the width
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Width"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, double value);
        /// <summary>
        /// Set the width
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Width_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, double value);
        /// <summary>
        /// Reads the height
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Height"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Height(int nOid);
        /// <summary>
        /// Reads the height
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Height_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Height_Long(long nOid);
        /// <summary>
        /// Sets the height
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Height"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Height(int nOid, double value);
        /// <summary>
        /// Sets the height
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Height_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Height_Long(long nOid, double value);
        /// <summary>
        /// Reads the number of columns in the historical (1p) matrix box for a multi-placement card show as groups of pockets.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Columns"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Columns(int nOid);
        /// <summary>
        /// Reads the number of columns in the historical (1p) matrix box for a multi-placement card show as groups of pockets.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Columns_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_Columns_Long(long nOid);
        /// <summary>
        /// Sets the number of columns in the historical (1p) matrix box for a multi-placement card show as groups of pockets.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Columns"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Columns(int nOid, int value);
        /// <summary>
        /// Sets the number of columns in the historical (1p) matrix box for a multi-placement card show as groups of pockets.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Columns_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Columns_Long(long nOid, int value);
        /// <summary>
        /// Reads the number of rows in the historical (1p) matrix box for a multi-placement card show as groups of pockets.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Rows"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Rows(int nOid);
        /// <summary>
        /// Reads the number of rows in the historical (1p) matrix box for a multi-placement card show as groups of pockets.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_Rows_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_Rows_Long(long nOid);
        /// <summary>
        /// Sets the number of rows in the historical (1p) matrix box for a multi-placement card show as groups of pockets.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Rows"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Rows(int nOid, int value);
        /// <summary>
        /// Sets the number of rows in the historical (1p) matrix box for a multi-placement card show as groups of pockets.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_Rows_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Rows_Long(long nOid, int value);
        /// <summary>
        /// Reads the X directed distance from pocket to pocket (one name for pocket length and width).
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_SeperationDistanceX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SeperationDistanceX(int nOid);
        /// <summary>
        /// Reads the X directed distance from pocket to pocket (one name for pocket length and width).
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_SeperationDistanceX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_SeperationDistanceX_Long(long nOid);
        /// <summary>
        /// Sets the X directed distance from pocket to pocket (one name for pocket length or width)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SeperationDistanceX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SeperationDistanceX(int nOid, double value);
        /// <summary>
        /// Sets the X directed distance from pocket to pocket (one name for pocket length or width)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SeperationDistanceX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SeperationDistanceX_Long(long nOid, double value);
        /// <summary>
        /// Reads the Y directed distance from the pocket rows to each other (one name for pocket length and width).
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_SeperationDistanceY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SeperationDistanceY(int nOid);
        /// <summary>
        /// Reads the Y directed distance from the pocket rows to each other (one name for pocket length and width).
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_SeperationDistanceY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_SeperationDistanceY_Long(long nOid);
        /// <summary>
        /// Sets the Y directed distance from the pocket rows to each other (one name for pocket length and width)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SeperationDistanceY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SeperationDistanceY(int nOid, double value);
        /// <summary>
        /// Sets the Y directed distance from the pocket rows to each other (one name for pocket length and width)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SeperationDistanceY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SeperationDistanceY_Long(long nOid, double value);
        /// <summary>
        /// Reads the pocket width
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_PocketWidth"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_PocketWidth(int nOid);
        /// <summary>
        /// Reads the pocket width
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_PocketWidth_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PocketWidth_Long(long nOid);
        /// <summary>
        /// Sets the pocket width
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PocketWidth"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PocketWidth(int nOid, double value);
        /// <summary>
        /// Sets the pocket width
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PocketWidth_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PocketWidth_Long(long nOid, double value);
        /// <summary>
        /// Reads the pocket length 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_PocketLength"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_PocketLength(int nOid);
        /// <summary>
        /// Reads the pocket length 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_PocketLength_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PocketLength_Long(long nOid);
        /// <summary>
        /// Sets the pocket length
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PocketLength"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PocketLength(int nOid, double value);
        /// <summary>
        /// Sets the pocket length
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_PocketLength_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PocketLength_Long(long nOid, double value);
        /// <summary>
        /// Returns whether all margins are equal (false to enable a more specific/complex (asynchronous) margin configuration) (see SIPLACE Pro UI)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_SymmetricMargins"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SymmetricMargins(int nOid);
        /// <summary>
        /// Returns whether all margins are equal (false to enable a more specific/complex (asynchronous) margin configuration) (see SIPLACE Pro UI)
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_SymmetricMargins_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SymmetricMargins_Long(long nOid);
        /// <summary>
        /// Sets whether all margins are equal
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SymmetricMargins"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SymmetricMargins(int nOid, bool value);
        /// <summary>
        /// Sets whether all margins are equal
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_SymmetricMargins_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SymmetricMargins_Long(long nOid, bool value);
        /// <summary>
        /// Reads the list of supported feeders for this tray with no localization
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TrayFeederListNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_TrayFeederListNi(int nOid);
        /// <summary>
        /// Reads the list of supported feeders for this tray with no localization
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TrayFeederListNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListNi_Long(long nOid);
        /// <summary>
        /// Reads the list of supported feeders for this tray localized to the current language setting
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TrayFeederList"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_TrayFeederList(int nOid);
        /// <summary>
        /// Reads the list of supported feeders for this tray localized to the current language setting
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TrayFeederList_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederList_Long(long nOid);
        /// <summary>
        /// Returns the same as @LeftMargin if @SymetricMargins is true.Else the two values are similar but two properties (outside of a transaction one after another) get margins.This attribute is readonly.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_LeftMarginEx"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_LeftMarginEx(int nOid);
        /// <summary>
        /// Returns the same as @LeftMargin if @SymetricMargins is true.Else the two values are similar but two properties (outside of a transaction one after another) get margins.This attribute is readonly.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_LeftMarginEx_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LeftMarginEx_Long(long nOid);
        /// <summary>
        /// Sets the same as @left_margin if @symetric_margins is true.Else the two values are similar but two properties (outside of a transaction one after another) set margins.For special use cases only.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_LeftMarginEx"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LeftMarginEx(int nOid, double value);
        /// <summary>
        /// Sets the same as @left_margin if @symetric_margins is true.Else the two values are similar but two properties (outside of a transaction one after another) set margins.For special use cases only.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_LeftMarginEx_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeftMarginEx_Long(long nOid, double value);
        /// <summary>
        /// Returns the same as @RightMargin if @SymetricMargins is true.Else the two values are similar but two properties (outside of a transaction one after another) get margins.This attribute is readonly.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_RightMarginEx"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_RightMarginEx(int nOid);
        /// <summary>
        /// Returns the same as @RightMargin if @SymetricMargins is true.Else the two values are similar but two properties (outside of a transaction one after another) get margins.This attribute is readonly.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_RightMarginEx_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_RightMarginEx_Long(long nOid);
        /// <summary>
        /// Sets the same as @right_margin if @symetric_margins is true.Else the two values are similar but two properties (outside of a transaction one after another) set margins.For special use cases only.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_RightMarginEx"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RightMarginEx(int nOid, double value);
        /// <summary>
        /// Sets the same as @right_margin if @symetric_margins is true.Else the two values are similar but two properties (outside of a transaction one after another) set margins.For special use cases only.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_RightMarginEx_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RightMarginEx_Long(long nOid, double value);
        /// <summary>
        /// Returns the same as @TopMargin if @SymetricMargins is true.Else the two values are similar but two properties (outside of a transaction one after another) get margins.This attribute is readonly.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TopMarginEx"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_TopMarginEx(int nOid);
        /// <summary>
        /// Returns the same as @TopMargin if @SymetricMargins is true.Else the two values are similar but two properties (outside of a transaction one after another) get margins.This attribute is readonly.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TopMarginEx_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_TopMarginEx_Long(long nOid);
        /// <summary>
        /// Sets the same as @top_margin if @symetric_margins is true.Else the two values are similar but two properties (outside of a transaction one after another) set margins.For special use cases only.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_TopMarginEx"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopMarginEx(int nOid, double value);
        /// <summary>
        /// Sets the same as @top_margin if @symetric_margins is true.Else the two values are similar but two properties (outside of a transaction one after another) set margins.For special use cases only.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_TopMarginEx_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopMarginEx_Long(long nOid, double value);
        /// <summary>
        /// Returns the same as @BottomMargin if @SymetricMargins is true.Else the two values are similar but two properties (outside of a transaction one after another) get margins.This attribute is readonly.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_BottomMarginEx"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_BottomMarginEx(int nOid);
        /// <summary>
        /// Returns the same as @BottomMargin if @SymetricMargins is true.Else the two values are similar but two properties (outside of a transaction one after another) get margins.This attribute is readonly.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_BottomMarginEx_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_BottomMarginEx_Long(long nOid);
        /// <summary>
        /// Sets the same as @bottom_margin if @symetric_margins is true.Else the two values are similar but two properties (outside of a transaction one after another) set margins.For special use cases only.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_BottomMarginEx"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomMarginEx(int nOid, double value);
        /// <summary>
        /// Sets the same as @bottom_margin if @symetric_margins is true.Else the two values are similar but two properties (outside of a transaction one after another) set margins.For special use cases only.
        /// Normally there is no need to manipulate the tray size.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_BottomMarginEx_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomMarginEx_Long(long nOid, double value);
        /// <summary>
        /// Returns the list of supported feeders for this tray in its internal (Tcl type) feeder name notation.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TrayFeederListShortNameNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_TrayFeederListShortNameNi(int nOid);
        /// <summary>
        /// Returns the list of supported feeders for this tray in its internal (Tcl type) feeder name notation.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TrayFeederListShortNameNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortNameNi_Long(long nOid);
        /// <summary>
        /// Returns the list of supported feeders for this tray using the internal language neutral feeder names; i.e. the short name's localized by SIPLACE Pro to the current language setting
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TrayFeederListShortName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_TrayFeederListShortName(int nOid);
        /// <summary>
        /// Returns the list of supported feeders for this tray using the internal language neutral feeder names; i.e. the short name's localized by SIPLACE Pro to the current language setting
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_TrayFeederListShortName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortName_Long(long nOid);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_DefaultFeederShortName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DefaultFeederShortName(int nOid);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_DefaultFeederShortName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DefaultFeederShortName_Long(long nOid);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_DefaultFeederShortName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederShortName(int nOid, string value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_DefaultFeederShortName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederShortName_Long(long nOid, string value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_DefaultFeederName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DefaultFeederName(int nOid);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_DefaultFeederName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DefaultFeederName_Long(long nOid);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_DefaultFeederName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultFeederName(int nOid, string value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_DefaultFeederName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultFeederName_Long(long nOid, string value);
        /// <summary>
        /// Read-writable. 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_NIndexFirstReceptacle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NIndexFirstReceptacle(int nOid, int value);
        /// <summary>
        /// Read-writable. 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_NIndexFirstReceptacle_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NIndexFirstReceptacle_Long(long nOid, int value);
        /// <summary>
        /// Read-writable. 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_MIndexFirstReceptacle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MIndexFirstReceptacle(int nOid, int value);
        /// <summary>
        /// Read-writable. 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">The new value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "set_MIndexFirstReceptacle_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MIndexFirstReceptacle_Long(long nOid, int value);
        /// <summary>
        /// This attribute is read-only
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_IsFlipChipWafer"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsFlipChipWafer(int nOid);
        /// <summary>
        /// This attribute is read-only
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_IsFlipChipWafer_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsFlipChipWafer_Long(long nOid);
        /// <summary>
        /// This attribute is read-only
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_ReserveFormat_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ReserveFormat_Int(int nOid);
        /// <summary>
        /// This attribute is read-only
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <returns>The value.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "get_ReserveFormat_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ReserveFormat_Int_Long(long nOid);
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsAdd(int nOid, System.Nullable<int> value);
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsAdd_Long(long nOid, System.Nullable<long> value);
        /// <summary>
        /// Deletes the specified member in the collection.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsRemove(int nOid, int nIndex);
        /// <summary>
        /// Deletes the specified member in the collection.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsRemove_Long(long nOid, int nIndex);
        /// <summary>
        /// Deletes all members in the collection.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsClear(int nOid);
        /// <summary>
        /// Deletes all members in the collection.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsClear_Long(long nOid);
        /// <summary>
        /// Swaps two members of the collection.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nKey1">Must be in the range of the first and last item.</param>
        /// <param name="nKey2">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsSwap"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsSwap(int nOid, int nKey1, int nKey2);
        /// <summary>
        /// Swaps two members of the collection.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nKey1">Must be in the range of the first and last item.</param>
        /// <param name="nKey2">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsSwap_Long(long nOid, int nKey1, int nKey2);
        /// <summary>
        /// Moves a member in the collection to another position.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nKeyFrom">Must be in the range of the first and last item.</param>
        /// <param name="nKeyTo">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsMove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// Moves a member in the collection to another position.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nKeyFrom">Must be in the range of the first and last item.</param>
        /// <param name="nKeyTo">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "FiducialsMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key1 value. User name.</param>
        /// <param name="key2">Key2 value. PCB x-position.</param>
        /// <param name="value1">Tray's yPlacementCoordinate.  It can be either XY coordinates of the quality area or the component's pocket.</param>
        /// <returns>New key.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRules_IntAdd2"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int PickUpPlaceYRules_IntAdd2(int nOid, int key1, double key2, double value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key1 value. User name.</param>
        /// <param name="key2">Key2 value. PCB x-position.</param>
        /// <param name="value1">Tray's yPlacementCoordinate.  It can be either XY coordinates of the quality area or the component's pocket.</param>
        /// <returns>New key.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRules_IntAdd2_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long PickUpPlaceYRules_IntAdd2_Long(long nOid, int key1, double key2, double value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key1 value. User name.</param>
        /// <param name="key2">Key2 value. PCB x-position.</param>
        /// <param name="value1">Tray's yPlacementCoordinate.  It can be either XY coordinates of the quality area or the component's pocket.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRules_IntAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PickUpPlaceYRules_IntAdd(int nOid, int key1, double key2, double value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key1 value. User name.</param>
        /// <param name="key2">Key2 value. PCB x-position.</param>
        /// <param name="value1">Tray's yPlacementCoordinate.  It can be either XY coordinates of the quality area or the component's pocket.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRules_IntAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntAdd_Long(long nOid, int key1, double key2, double value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">This parameter describes the USER.</param>
        /// <param name="key2">This parameter describes the PCB coordinate x.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRules_IntRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PickUpPlaceYRules_IntRemove(int nOid, int key1, double key2);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">This parameter describes the USER.</param>
        /// <param name="key2">This parameter describes the PCB coordinate x.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRules_IntRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntRemove_Long(long nOid, int key1, double key2);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRules_IntClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PickUpPlaceYRules_IntClear(int nOid);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRules_IntClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntClear_Long(long nOid);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key1 value. User name.</param>
        /// <param name="key2">Key2 value. PCB x-position.</param>
        /// <param name="value1">Tray's yPlacementCoordinate.  It can be either XY coordinates of the quality area or the component's pocket.</param>
        /// <returns>New key.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRulesAdd2"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int PickUpPlaceYRulesAdd2(int nOid, OperatorPickUpPlaceY key1, double key2, double value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key1 value. User name.</param>
        /// <param name="key2">Key2 value. PCB x-position.</param>
        /// <param name="value1">Tray's yPlacementCoordinate.  It can be either XY coordinates of the quality area or the component's pocket.</param>
        /// <returns>New key.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRulesAdd2_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        long PickUpPlaceYRulesAdd2_Long(long nOid, OperatorPickUpPlaceY key1, double key2, double value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key1 value. User name.</param>
        /// <param name="key2">Key2 value. PCB x-position.</param>
        /// <param name="value1">Tray's yPlacementCoordinate.  It can be either XY coordinates of the quality area or the component's pocket.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRulesAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PickUpPlaceYRulesAdd(int nOid, OperatorPickUpPlaceY key1, double key2, double value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key1 value. User name.</param>
        /// <param name="key2">Key2 value. PCB x-position.</param>
        /// <param name="value1">Tray's yPlacementCoordinate.  It can be either XY coordinates of the quality area or the component's pocket.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRulesAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void PickUpPlaceYRulesAdd_Long(long nOid, OperatorPickUpPlaceY key1, double key2, double value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">This parameter describes the USER.</param>
        /// <param name="key2">This parameter describes the PCB coordinate x.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRulesRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PickUpPlaceYRulesRemove(int nOid, OperatorPickUpPlaceY key1, double key2);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">This parameter describes the USER.</param>
        /// <param name="key2">This parameter describes the PCB coordinate x.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRulesRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void PickUpPlaceYRulesRemove_Long(long nOid, OperatorPickUpPlaceY key1, double key2);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRulesClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PickUpPlaceYRulesClear(int nOid);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "PickUpPlaceYRulesClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void PickUpPlaceYRulesClear_Long(long nOid);
        /// <summary>
        /// Add key-pair value to collection
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Priority number of rule (highest number has highest priority, only unique numbers allowed)</param>
        /// <param name="value1">Tray comment text.</param>
        /// <returns>New key.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CommentsAdd2"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        /// <summary>
        /// Add key-pair value to collection
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Priority number of rule (highest number has highest priority, only unique numbers allowed)</param>
        /// <param name="value1">Tray comment text.</param>
        /// <returns>New key.</returns>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CommentsAdd2_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Priority number of rule (highest number has highest priority, only unique numbers allowed)</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CommentsAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Priority number of rule (highest number has highest priority, only unique numbers allowed)</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CommentsAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">key1</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CommentsRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">key1</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CommentsRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CommentsClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        /// <summary>
        /// This attribute is read-only, since apply SIPLACE Pro 7.0.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "CommentsClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key for add/remove/clear assigned feeder types.</param>
        /// <param name="value1">Value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "AssignedTrayFeederTypesAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssignedTrayFeederTypesAdd(int nOid, System.Nullable<int> key1, System.Nullable<int> value1);
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key for add/remove/clear assigned feeder types.</param>
        /// <param name="value1">Value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "AssignedTrayFeederTypesAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesAdd_Long(long nOid, System.Nullable<long> key1, System.Nullable<long> value1);
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key for add/remove/clear assigned feeder types.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "AssignedTrayFeederTypesRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssignedTrayFeederTypesRemove(int nOid, System.Nullable<int> key1);
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="key1">Key for add/remove/clear assigned feeder types.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "AssignedTrayFeederTypesRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesRemove_Long(long nOid, System.Nullable<long> key1);
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "AssignedTrayFeederTypesClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssignedTrayFeederTypesClear(int nOid);
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "AssignedTrayFeederTypesClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesClear_Long(long nOid);
        /// <summary>
        /// Add value to collection. 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">Value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        /// <summary>
        /// Add value to collection. 
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="value">Value.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nIndex">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nIndex">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nKey1">Must be in the range of the first and last item.</param>
        /// <param name="nKey2">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksSwap"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nKey1">Must be in the range of the first and last item.</param>
        /// <param name="nKey2">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nKeyFrom">Must be in the range of the first and last item.</param>
        /// <param name="nKeyTo">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksMove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// This attribute is read-only.
        /// </summary>
        /// <param name="nOid">The OID of the object. Must be an object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType.</param>
        /// <param name="nKeyFrom">Must be in the range of the first and last item.</param>
        /// <param name="nKeyTo">Must be in the range of the first and last item.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault">If an error occurred in the SIPLACE Pro server application.</exception>
        [OperationContract(Name = "ExternalLinksMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
