using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  /// <summary>
  /// WCF interface for business objects.
  /// </summary>
  [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterMaterial", SessionMode = SessionMode.Required)]
  public interface IPrinterMaterial : IChannelPing
  {
    /// <summary>
    /// Load a specific data object
    /// </summary>
    /// <param name="strPathName">name of the data object incl. path.</param> 
    /// <returns>Instance of an object.</returns> 
    [OperationContract(Name = "Load")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterMaterial Load(string strPathName);
    /// <summary>
    /// Load a specific data object New Instance
    /// </summary>
    /// <param name="strPathName">name of the data object incl. path.</param> 
    /// <returns>Instance of an object.</returns> 
    [OperationContract(Name = "LoadNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterMaterial LoadNi(string strPathName);
    /// <summary>
    /// Loads a specific data object.
    /// </summary>  
    /// <param name="nOid">OID of the data object.</param>
    /// <returns>Instance object</returns> 
    [OperationContract(Name = "LoadFromId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterMaterial Load(int nOid);
    /// <summary>
    /// Loads a specific data object.
    /// </summary>  
    /// <param name="nOid">OID of the data object.</param>
    /// <returns>Instance object</returns> 
    [OperationContract(Name = "LoadFromId_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterMaterial Load_Long(long nOid);
    /// <summary>
    /// Loads a specific data object NewInstance.
    /// </summary>  
    /// <param name="nOid">OID of the data object.</param>
    /// <returns>Instance object</returns> 
    [OperationContract(Name = "LoadFromIdNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterMaterial LoadNi(int nOid);
    /// <summary>
    /// Loads a specific data object NewInstance.
    /// </summary>  
    /// <param name="nOid">OID of the data object.</param>
    /// <returns>Instance object</returns> 
    [OperationContract(Name = "LoadFromIdNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterMaterial LoadNi_Long(long nOid);
    /// <summary>
    /// Loads several printer material objects in one call, keyed by the long OID of each object.
    /// This contract has no int overload, unlike the single-object Load operations above. The
    /// OperationContract sets no Name, so the method name itself becomes the operation name on the
    /// wire; renaming the method changes the contract and breaks clients built against it. Because
    /// the result is a Dictionary keyed by OID, an id listed twice in idsOfObjects can appear at
    /// most once in the result. The caller cannot assume the result has one entry per list element,
    /// so it should look entries up by key rather than by position. A failure on the service side
    /// reaches the client as a SiplaceProInterfaceFault, as with the other operations. The contract
    /// requires a session, so this call runs on the same session as the other calls made through
    /// the channel.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Dictionary<long, PrinterMaterial> LoadMultiple(List<long> idsOfObjects);
    /// <summary>
    /// Creates the specified data object.
    /// </summary>
    /// <param name="nFolderId">Folder Oid where the object should be created in.</param>
    /// <returns>Created new instance of data object.</returns>
    [OperationContract(Name = "CreateFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterMaterial CreateFromFolder(int nFolderId);
    /// <summary>
    /// Creates the specified data object.
    /// </summary>
    /// <param name="nFolderId">Folder Oid where the object should be created in.</param>
    /// <returns>Created new instance of data object.</returns>
    [OperationContract(Name = "CreateFromFolder_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterMaterial CreateFromFolder_Long(long nFolderId);
    /// <summary>
    /// Creates the specified data object.
    /// </summary>
    /// <param name="nFolderId">Folder Oid where the object should be created in.</param>
    /// <param name="strName">Name of the new object</param>
    /// <param name="strUserText">User text of the new object</param>
    /// <returns>Created new instance of data object.</returns>    
    [OperationContract(Name = "CreateFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterMaterial CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
    /// <summary>
    /// Creates the specified data object.
    /// </summary>
    /// <param name="nFolderId">Folder Oid where the object should be created in.</param>
    /// <param name="strName">Name of the new object</param>
    /// <param name="strUserText">User text of the new object</param>
    /// <returns>Created new instance of data object.</returns>    
    [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterMaterial CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
    /// <summary>
    /// Creates the specified data object.
    /// </summary>
    /// <param name="nFolderId">Folder Oid where the object should be created in.</param>
    /// <param name="strName">Name of the new object</param>
    /// <returns>Created new instance of data object.</returns>
    [OperationContract(Name = "CreateFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterMaterial CreateFromFolderWithName(int nFolderId, string strName);
    /// <summary>
    /// Creates the specified data object.
    /// </summary>
    /// <param name="nFolderId">Folder Oid where the object should be created in.</param>
    /// <param name="strName">Name of the new object</param>
    /// <returns>Created new instance of data object.</returns>
    [OperationContract(Name = "CreateFromFolderWithName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterMaterial CreateFromFolderWithName_Long(long nFolderId, string strName);
    /// <summary>
    /// Creates a specified data object with identity data.
    /// </summary>
    /// <param name="nFolderId">Parameter contains folder oid where the object should be created in.</param>
    /// <returns>Identity struct containing the basic identity data of the new object</returns>
    [OperationContract(Name = "CreateIdentityFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Identity CreateIdentityFromFolder(int nFolderId);
    /// <summary>
    /// Creates a specified data object with identity data.
    /// </summary>
    /// <param name="nFolderId">Parameter contains folder oid where the object should be created in.</param>
    /// <returns>Identity struct containing the basic identity data of the new object</returns>
    [OperationContract(Name = "CreateIdentityFromFolder_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolder_Long(long nFolderId);
    /// <summary>
    /// Creates a specified data object with identity data.
    /// </summary>
    /// <param name="nFolderId">Parameter contains folder oid where the object should be created in.</param>
    /// <param name="strName">Name of the new object</param>
    /// <param name="strUserText">User text of the new object</param>
    /// <returns>Identity struct containing the basic identity data of the new object</returns>
    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
    /// <summary>
    /// Creates a specified data object with identity data.
    /// </summary>
    /// <param name="nFolderId">Parameter contains folder oid where the object should be created in.</param>
    /// <param name="strName">Name of the new object</param>
    /// <param name="strUserText">User text of the new object</param>
    /// <returns>Identity struct containing the basic identity data of the new object</returns>
    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
    /// <summary>
    /// Creates a specified data object with identity data.
    /// </summary>
    /// <param name="nFolderId">Parameter contains folder oid where the object should be created in.</param>
    /// <param name="strName">Name of the new object</param>
    /// <returns>Identity struct containing the basic identity data of the new object</returns>
    [OperationContract(Name = "CreateIdentityFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
    /// <summary>
    /// Creates a specified data object with identity data.
    /// </summary>
    /// <param name="nFolderId">Parameter contains folder oid where the object should be created in.</param>
    /// <param name="strName">Name of the new object</param>
    /// <returns>Identity struct containing the basic identity data of the new object</returns>    
    [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
    /// <summary>
    /// Deletes the specified data object.
    /// </summary>
    /// <param name="identity">Parameter contains further identity information to use if needed.</param>
    [OperationContract(Name = "DeleteFromIdentity")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void Delete(Identity identity);
    /// <summary>
    /// Setter method for <see cref="LastUpdateInDoraVersion"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_LastUpdateInDoraVersion_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LastUpdateInDoraVersion_Long(long nOid, string value);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterMaterial.Comments"/> for a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="key1">Ordinal position where the new element shall be added. This value is ignored and optional. If ignored the element is added at the end, independend from the sort mode of the collection. The given value shall be >= 0, if it is not, the element is stored at position 0, else if too high stored at the end.</param>
    /// <param name="value1">Value to add.</param>
    /// <returns>OID of replica of element added.</returns>
    [OperationContract(Name = "CommentsAdd2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long CommentsAdd2_Long(long nOid, int key1, string value1);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterMaterial.Comments"/> for a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="key1">Ordinal position where the new element shall be added. This value is ignored and optional. If ignored the element is added at the end, independend from the sort mode of the collection. The given value shall be >= 0, if it is not, the element is stored at position 0, else if too high stored at the end.</param>
    /// <param name="value1">Value to add.</param>
    [OperationContract(Name = "CommentsAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsAdd_Long(long nOid, int key1, string value1);
    /// <summary>
    /// Method to remove an element from the collection member <see cref="PrinterMaterial.Comments"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="key1">Key1 of the element to be remove.</param>
    [OperationContract(Name = "CommentsRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsRemove_Long(long nOid, int key1);
    /// <summary>
    /// Method to remove all elements from the collection member <see cref="PrinterMaterial.Comments"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "CommentsClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsClear_Long(long nOid);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterMaterial.ExternalLinks"/> for a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="value">Value to add.</param>
    [OperationContract(Name = "ExternalLinksAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksAdd_Long(long nOid, long? value);
    /// <summary>
    /// Method to remove an element from the collection member <see cref="PrinterMaterial.ExternalLinks"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nIndex">Zero-based position of the element to be removed.</param>
    [OperationContract(Name = "ExternalLinksRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksRemove_Long(long nOid, int nIndex);
    /// <summary>
    /// Method to remove all elements from the collection member <see cref="PrinterMaterial.ExternalLinks"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "ExternalLinksClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksClear_Long(long nOid);
    /// <summary>
    /// Method to swap single elements in the collection member <see cref="PrinterMaterial.ExternalLinks"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKey1">Key1 of the first element to be swapped.</param>
    /// <param name="nKey2">Key1 of the second element to be swapped.</param>
    [OperationContract(Name = "ExternalLinksSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
    /// <summary>
    /// Method to move a from one position to another in the collection member <see cref="PrinterMaterial.ExternalLinks"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKeyFrom">Key1 of element to be moved.</param>
    /// <param name="nKeyTo">Position where to move the element to. Values &lt; 0 are interpreted as 0, values &gt; Count are interpreted as Count, that means the last position will be used.</param>
    [OperationContract(Name = "ExternalLinksMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterMaterial.CompatibleApplicatorTypes"/> for a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="value">Value to add.</param>
    /// <returns>Oid of newly created replica of the relation</returns>
    [OperationContract(Name = "CompatibleApplicatorTypes_IntAdd2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long CompatibleApplicatorTypes_IntAdd2_Long(long nOid, int value);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterMaterial.CompatibleApplicatorTypes"/> for a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="value">Value to add.</param>
    [OperationContract(Name = "CompatibleApplicatorTypes_IntAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CompatibleApplicatorTypes_IntAdd_Long(long nOid, int value);
    /// <summary>
    /// Method to remove an element from the collection member <see cref="PrinterMaterial.CompatibleApplicatorTypes"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nIndex">Zero-based position of the element to be removed.</param>
    [OperationContract(Name = "CompatibleApplicatorTypes_IntRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CompatibleApplicatorTypes_IntRemove_Long(long nOid, int nIndex);
    /// <summary>
    /// Method to remove all elements from the collection member <see cref="PrinterMaterial.CompatibleApplicatorTypes"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "CompatibleApplicatorTypes_IntClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CompatibleApplicatorTypes_IntClear_Long(long nOid);
    /// <summary>
    /// Method to swap single elements in the collection member <see cref="PrinterMaterial.CompatibleApplicatorTypes"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKey1">Key1 of the first element to be swapped.</param>
    /// <param name="nKey2">Key1 of the second element to be swapped.</param>
    [OperationContract(Name = "CompatibleApplicatorTypes_IntSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CompatibleApplicatorTypes_IntSwap_Long(long nOid, int nKey1, int nKey2);
    /// <summary>
    /// Method to move a from one position to another in the collection member <see cref="PrinterMaterial.CompatibleApplicatorTypes"/> of a specific instance of <see cref="PrinterMaterial"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKeyFrom">Key1 of element to be moved.</param>
    /// <param name="nKeyTo">Position where to move the element to. Values &lt; 0 are interpreted as 0, values &gt; Count are interpreted as Count, that means the last position will be used.</param>
    [OperationContract(Name = "CompatibleApplicatorTypes_IntMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CompatibleApplicatorTypes_IntMove_Long(long nOid, int nKeyFrom, int nKeyTo);
  }
}
