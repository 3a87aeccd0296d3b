using System;
#region Domain Using
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using ocsd = Cyretix.As.Oib.SiplacePro.Contracts;
using bot = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using dc = Cyretix.As.Oib.SiplacePro.Contracts.Data;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    // CLASS: IProduction Schedule
    /// <summary>
    /// Production schedule service contract
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProductionSchedule")]
    public interface IProductionSchedule
    {
        #region Load methods for object lookup

        /// <summary>
        /// Loads the object with the passed path name and returns it as data container class
        /// </summary>
        /// <param name="strPathName">the path name of the object to load</param>
        /// <returns>the requested object as data container class</returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.ProductionSchedule Load(string strPathName);


        /// <summary>
        /// Loads the object with the passed path name and returns it as data container class
        /// </summary>
        /// <param name="strPathName">the path name of the object to load</param>
        /// <returns>the requested object as data container class</returns>
        [OperationContract(Name = "LoadNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.ProductionSchedule LoadNi(string strPathName);

        /// <summary>
        /// Loads the object with the passed oid and returns it as data container class
        /// </summary>
        /// <param name="nOid">the oid of the object to load</param>
        /// <returns>the requested object as data container class</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.ProductionSchedule Load(int nOid);


        /// <summary>
        /// Loads the object with the passed oid and returns it as data container class
        /// </summary>
        /// <param name="nOid">the oid of the object to load</param>
        /// <returns>the requested object as data container class</returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.ProductionSchedule LoadNi(int nOid);

        #endregion


        #region Additional create methods

        /// <summary>
        /// Method to create an production schedule from a folder, i.e. the production schedule has to be located direct under the passed folder. Remark - the service creates a new oid for the object and activates it, but does not store it. You have to call the StoreObjectsEx method to persist the data. The parent id of the returned object is not used for operation; but is used to return the parent folder of the newly created object.
        /// </summary>
        /// <param name="nFolderId">the oid of the folder, where the production schedule should be located</param>
        /// <returns>the newly created production schedule as data container class</returns>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.ProductionSchedule CreateFromFolder(int nFolderId);


        /// <summary>
        /// Method to create an production schedule from a folder, i.e. the production schedule has to be located direct under the passed folder. Remark - the service creates a new oid for the object and activates it, but does not store it. You have to call the StoreObjectsEx method to persist the data. The parent id of the returned object is not used for operation; but is used to return the parent folder of the newly created object.
        /// </summary>
        /// <param name="nFolderId">the oid of the folder, where the production schedule should be located</param>
        /// <param name="strName">string value for parameter for identifying each oid in the sequence of newly generated oids</param>
        /// <param name="strUserText">string value for parameter user text of characteristic data</param>
        /// <returns>the newly created production schedule as data container class</returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.ProductionSchedule CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);


        /// <summary>
        /// Method to create an production schedule from a folder, i.e. the production schedule has to be located direct under the passed folder. Remark - the service creates a new oid for the object and activates it, but does not store it. You have to call the StoreObjectsEx method to persist the data. The parent id of the returned object is not used for operation; but is used to return the parent folder of the newly created object.
        /// </summary>
        /// <param name="nFolderId">the oid of the folder, where the production schedule should be located</param>
        /// <param name="strName">string value for parameter for identifying each oid in the sequence of newly generated oids</param>
        /// <returns>the newly created production schedule as data container class</returns>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.ProductionSchedule CreateFromFolderWithName(int nFolderId, string strName);


        #endregion
#region Additional create methods (deprecated)

        /// <summary>
        /// Method to create an production schedule from a folder, i.e. the production schedule has to be located direct under the passed folder. Remark - the service creates a new oid for the object and activates it, but does not store it. You have to call the StoreObjectsEx method to persist the data. The parent id of the returned object is not used for operation; but is used to return the parent folder of the newly created object.
        /// </summary>
        /// <param name="nFolderId">the oid of the folder, where the production schedule should be located</param>
        /// <returns>the newly created production schedule as identity</returns>

        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);


        /// <summary>
        /// Method to create an production schedule from a folder, i.e. the production schedule has to be located direct under the passed folder. Remark - the service creates a new oid for the object and activates it, but does not store it. You have to call the StoreObjectsEx method to persist the data. The parent id of the returned object is not used for operation; but is used to return the parent folder of the newly created object.
        /// </summary>
        /// <param name="nFolderId">the oid of the folder, where the production schedule should be located</param>
        /// <param name="strName">string value for parameter for identifying each oid in the sequence of newly generated oids</param>
        /// <param name="strUserText">string value for parameter user text of characteristic data</param>
        /// <returns>the newly created production schedule as identity</returns>

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);


        /// <summary>
        /// Method to create an production schedule from a folder, i.e. the production schedule has to be located direct under the passed folder. Remark - the service creates a new oid for the object and activates it, but does not store it. You have to call the StoreObjectsEx method to persist the data. The parent id of the returned object is not used for operation; but is used to return the parent folder of the newly created object.
        /// </summary>
        /// <param name="nFolderId">the oid of the folder, where the production schedule should be located</param>
        /// <param name="strName">string value for parameter for identifying each oid in the sequence of newly generated oids</param>
        /// <returns>the newly created production schedule as identity</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);


        #endregion


        #region Delete methods

        /// <summary>
        /// Deletes the passed production schedule; removing it from the database. The passed identity must be valid, and the user must have sufficient rights to lock and delete this production schedule. Furthermore, all causing exceptions, e.g. timeouts of locking the objects etc., can occure.
        /// </summary>
        /// <param name="identity">identity of the production schedule to be deleted</param>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void Delete(dc::Architecture.Objects.Identity identity);

        #endregion


        #region lookup methods


        /// <summary>
        /// Looks up a single element of the schedule by a guid string, where nOid is the oid of the
        /// schedule as in the other operations of this contract. The OperationContract carries no
        /// Name, so the wire operation name and its default action come from the method name
        /// itself. Renaming the method therefore changes the message that existing clients send,
        /// whereas the operations with an explicit Name keep their wire name through a rename.
        /// Unlike the Ni getters it has no ReferencePreservingDataContractFormat attribute, so the
        /// element comes back in the ordinary data contract format. Errors reach the client as
        /// FaultException of SiplaceProInterfaceFault. Like every call here, it runs inside the
        /// session that SessionMode.Required forces on the binding, so the channel must support
        /// sessions.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.ProductionScheduleElement GetProductionScheduleElementByGuid(int nOid, string strGuid);
        #endregion
        #region object reference methods


        /// <summary>
        /// Ni variant of get_Line, with the same argument and return type. It is marked with
        /// ReferencePreservingDataContractFormat like LoadNi and LoadFromIdNi, so the Line graph is
        /// written under a different serializer setting than by get_Line, and a client picks the
        /// format by choosing which operation to call. The two operations must keep distinct Name
        /// values because WCF requires operation names to be unique within one contract. Only nOid
        /// identifies the owner here: this schedule contract takes no nParentId or nServerId,
        /// unlike the element and receptacle contracts.
        /// </summary>
        [OperationContract(Name = "get_LineNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.Line get_LineNi(int nOid);

        /// <summary>
        /// Returns the Line referenced by the schedule with oid nOid, in the plain data contract
        /// format. The explicit Name matches the method name, so the wire name stays fixed even if
        /// the method is renamed. Any future overload of get_Line would need a Name of its own, in
        /// the same way that Load(int) is exposed as LoadFromId beside Load(string), since WCF
        /// rejects two operations with the same name in one contract.
        /// </summary>
        [OperationContract(Name = "get_Line")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        Data.Business.Objects.Line get_Line(int nOid);

        /// <summary>
        /// Sets the Line reference of the schedule nOid, where value is the oid of the target
        /// object. It is declared int? so the reference can be sent as null. A null reference reads
        /// back as -1 through get_LineRef, as documented there, rather than as a null oid.
        /// set_LineRef takes the oid of a coupler object instead of the target object, so the two
        /// setters do not take interchangeable oids.
        /// </summary>
        [OperationContract(Name = "set_Line")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_Line(int nOid, int? value);

        /// <summary>
        /// Set the object reference Line with the passed coupler data
        /// </summary>
        /// <param name="nOid">the oid of the owner object</param>
        /// <param name="nCouplerOid">the oid of the coupler object (could be a production schedule object (oid can be null), couplers or container class)</param>
        [OperationContract(Name = "set_LineRef")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_LineRef(int nOid, int? nCouplerOid);

        /// <summary>
        /// Returns the current coupler value to the passed object reference
        /// </summary>
        /// <param name="nOid">the oid of the owner object</param>
        /// <returns>The oid of the connected coupler object (-1 if set to null)</returns>
        [OperationContract(Name = "get_LineRef")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        int get_LineRef(int nOid);
        #endregion
        #region properties

        /// <summary>
        /// Set the ControlDownloadSettings property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_LineControlDownloadSettings")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_LineControlDownloadSettings(int nOid, int value);

        /// <summary>
        /// Set the RandomFeederSetupMode property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_RandomFeederSetupMode_Int")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_RandomFeederSetupMode_Int(int nOid, int value);


        /// <summary>
        /// Set the RandomFeederSetupMode property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_RandomFeederSetupMode")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_RandomFeederSetupMode(int nOid, Data.Business.Types.RandomFeederSetupMode value);

        #endregion
        #region collection methods
        /// <summary>
        /// Adds the passed ProductionScheduleElement coupler object to the collection, the oid to a production schedule object must be set. The object will be added to the end of the collection
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="value">the oid to a ProductionScheduleElement, couplers or container class</param>
        [OperationContract(Name = "ProductionScheduleElementsAdd")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ProductionScheduleElementsAdd(int nOid, int? value);
        /// <summary>
        /// Removes the passed index from the ProductionScheduleElement collection.
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="nIndex">the index of the object, which should be removed</param>
        [OperationContract(Name = "ProductionScheduleElementsRemove")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ProductionScheduleElementsRemove(int nOid, int nIndex);
        /// <summary>
        /// Removes all objects from the ProductionScheduleElement collection.
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        [OperationContract(Name = "ProductionScheduleElementsClear")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ProductionScheduleElementsClear(int nOid);
        /// <summary>
        /// Swaps the passed key1 with the passed key2 value
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="nKey1">the first key</param>
        /// <param name="nKey2">the second key</param>
        [OperationContract(Name = "ProductionScheduleElementsSwap")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ProductionScheduleElementsSwap(int nOid, int nKey1, int nKey2);
        /// <summary>
        /// Moves the item from nKeyFrom to nKeyTo overriding the old data
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="nKeyFrom">the index of the object, which should be moved</param>
        /// <param name="nKeyTo">the index of the new target position</param>
        [OperationContract(Name = "ProductionScheduleElementsMove")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ProductionScheduleElementsMove(int nOid, int nKeyFrom, int nKeyTo);
        #endregion
        #region dictionary methods
        /// <summary>
        /// Adds the passed values to the dictionary collection. If an object with the passed key already exist, the values are modified.
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="key1">key value for the dictionary collection</param>
        /// <param name="value1">value for the dictionary collection</param>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        /// <summary>
        /// Removes the passed key from the dictionary. If no object match for the passed key, the methods simply returns without an exception.
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="key1">key value for the dictionary collection</param>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        /// <summary>
        /// Clears the dictionary collection.
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        /// <summary>
        /// Adds the passed key and values. The method returns an integer, return value is -1 if an entry with key already exist or the adding operation fails. Else, the return value is greater than or equal zero; i.e. you can also check for success or error.
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="key1">key of the dictionary collection</param>
        /// <param name="value1">values of the dictionary collection</param>
        /// <returns>return value is -1 if an entry with key already exist or the adding operation fails. Else, the return value is greater than or equal zero; i.e. you can also check for success or error.</returns>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        /// <summary>
        /// Adds the passed ExternalLink coupler object to the collection, the oid to a production schedule object must be set. The object will be added to the end of the collection
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="value">the oid to a ExternalLink, couplers or container class</param>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, int? value);
        /// <summary>
        /// Removes the passed index from the ExternalLink collection.
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="nIndex">the index of the object, which should be removed</param>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        /// <summary>
        /// Removes all objects from the ExternalLink collection.
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        /// <summary>
        /// Swaps the passed key1 with the passed key2 value
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="nKey1">the first key</param>
        /// <param name="nKey2">the second key</param>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        /// <summary>
        /// Moves the item from nKeyFrom to nKeyTo overriding the old data
        /// </summary>
        /// <param name="nOid">the oid of the object holding the collection</param>
        /// <param name="nKeyFrom">the index of the object, which should be moved</param>
        /// <param name="nKeyTo">the index of the new target position</param>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        #endregion
    }

}
