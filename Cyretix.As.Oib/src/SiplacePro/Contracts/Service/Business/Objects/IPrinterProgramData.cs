using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  /// <summary>
  /// WCF interface for business objects.
  /// </summary>
  [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterProgramData", SessionMode = SessionMode.Required)]
  public interface IPrinterProgramData : IChannelPing
  {
    /// <summary>
    /// Reloads the specific data object (use after dispose this object to get the same).
    /// </summary>
    /// <returns>Reloaded instance of data object.</returns>
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterProgramData Reload(int nOid, int nParentId, int nServerId);
    /// <summary>
    /// Reloads the specific data object (use after dispose this object to get the same).
    /// </summary>
    /// <returns>Reloaded instance of data object.</returns>
    [OperationContract(Name = "Reload_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterProgramData Reload_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Method called if association to object <see cref="PrinterProgramData"/> changed.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="aid">Property specifier identifying the relation</param>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
    /// <summary>
    /// Int-typed variant of AssociationChanged that takes the relation as a plain int instead of
    /// the AssociationId type. The OperationContract sets no Name, so the method name
    /// AssociationChanged_Int is the operation name on the wire, and it must stay different from
    /// "AssociationChanged" used by the overload above. Like the other int OID operations, it is
    /// marked obsolete in favour of the long-based overload below. nOid, nParentId and nServerId
    /// identify the object in the same way as the long-typed operations of this contract. The int
    /// overload cannot address OIDs beyond the int range.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    /// <summary>
    /// Long-OID form of AssociationChanged_Int, with the same parameter order: object OID, parent
    /// id, server id, then the relation as an int. Its operation name also comes from the method
    /// name alone, so renaming it or reordering its parameters changes the contract that existing
    /// clients call. Use this overload for new calls, because the int-based ones are obsolete.
    /// Errors come back as SiplaceProInterfaceFault. The call goes through the required session,
    /// like every other operation here.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
    /// <summary>
    /// Creates a specified data object.
    /// </summary>
    /// <returns>Created new instance of data object.</returns>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterProgramData Create();
    /// <summary>
    /// Creates a new data object with initial data set.
    /// </summary>
    /// <param name="dcInitializeData">Parameter contains a data contract with some initial property values.</param>
    /// <returns>Created new instance of data object.</returns>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterProgramData CreateWithInitialData(PrinterProgramData dcInitializeData);
    /// <summary>
    /// Setter method for <see cref="ProductName"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_ProductName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ProductName_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>
    /// Setter method for <see cref="ProductId"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_ProductId_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ProductId_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>
    /// Getter method for <see cref="Deposition"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "get_DepositionNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterDeposition get_DepositionNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Getter method for <see cref="Deposition"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "get_Deposition_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterDeposition get_Deposition_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Setter method for <see cref="Deposition"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_Deposition_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Deposition_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Setter method for <see cref="DepositionRef"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_DepositionRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DepositionRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
    /// <summary>
    /// Getter method for <see cref="DepositionRef"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <returns>Value of property</returns>
    [OperationContract(Name = "get_DepositionRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_DepositionRef_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Getter method for <see cref="SeparationProcess"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "get_SeparationProcessNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SeparationProcess get_SeparationProcessNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Getter method for <see cref="SeparationProcess"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "get_SeparationProcess_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SeparationProcess get_SeparationProcess_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Setter method for <see cref="SeparationProcess"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_SeparationProcess_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SeparationProcess_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Setter method for <see cref="SeparationProcessRef"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_SeparationProcessRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SeparationProcessRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
    /// <summary>
    /// Getter method for <see cref="SeparationProcessRef"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <returns>Value of property</returns>
    [OperationContract(Name = "get_SeparationProcessRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_SeparationProcessRef_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Getter method for <see cref="Tooling"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "get_ToolingNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterTooling get_ToolingNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Getter method for <see cref="Tooling"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "get_Tooling_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterTooling get_Tooling_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Setter method for <see cref="Tooling"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_Tooling_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Tooling_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Setter method for <see cref="ToolingRef"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_ToolingRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ToolingRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
    /// <summary>
    /// Getter method for <see cref="ToolingRef"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <returns>Value of property</returns>
    [OperationContract(Name = "get_ToolingRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_ToolingRef_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Setter method for <see cref="LastPrinterDataBlobUpdateInDoraVersion"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_LastPrinterDataBlobUpdateInDoraVersion_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LastPrinterDataBlobUpdateInDoraVersion_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>
    /// Setter method for <see cref="PrinterDataBlob"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_PrinterDataBlob_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PrinterDataBlob_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Getter method for <see cref="VerificationList"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "get_VerificationListNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterVerificationList get_VerificationListNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Getter method for <see cref="VerificationList"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "get_VerificationList_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterVerificationList get_VerificationList_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Setter method for <see cref="VerificationList"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_VerificationList_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_VerificationList_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Setter method for <see cref="VerificationListRef"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "set_VerificationListRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_VerificationListRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
    /// <summary>
    /// Getter method for <see cref="VerificationListRef"/> property.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <returns>Value of property</returns>
    [OperationContract(Name = "get_VerificationListRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_VerificationListRef_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterProgramData.Squeegees"/> for a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <returns>Oid of newly created replica of the relation</returns>
    [OperationContract(Name = "SqueegeesAdd2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long SqueegeesAdd2_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterProgramData.Squeegees"/> for a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "SqueegeesAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SqueegeesAdd_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Method to remove an element from the collection member <see cref="PrinterProgramData.Squeegees"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nIndex">Zero-based position of the element to be removed.</param>
    [OperationContract(Name = "SqueegeesRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SqueegeesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
    /// <summary>
    /// Method to remove all elements from the collection member <see cref="PrinterProgramData.Squeegees"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "SqueegeesClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SqueegeesClear_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Method to swap single elements in the collection member <see cref="PrinterProgramData.Squeegees"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKey1">Key1 of the first element to be swapped.</param>
    /// <param name="nKey2">Key1 of the second element to be swapped.</param>
    [OperationContract(Name = "SqueegeesSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SqueegeesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
    /// <summary>
    /// Method to move a from one position to another in the collection member <see cref="PrinterProgramData.Squeegees"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKeyFrom">Key1 of element to be moved.</param>
    /// <param name="nKeyTo">Position where to move the element to. Values &lt; 0 are interpreted as 0, values &gt; Count are interpreted as Count, that means the last position will be used.</param>
    [OperationContract(Name = "SqueegeesMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SqueegeesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterProgramData.VerificationItems"/> for a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "VerificationItemsAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void VerificationItemsAdd_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Method to remove an element from the collection member <see cref="PrinterProgramData.VerificationItems"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nIndex">Zero-based position of the element to be removed.</param>
    [OperationContract(Name = "VerificationItemsRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void VerificationItemsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
    /// <summary>
    /// Method to remove all elements from the collection member <see cref="PrinterProgramData.VerificationItems"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "VerificationItemsClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void VerificationItemsClear_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Method to swap single elements in the collection member <see cref="PrinterProgramData.VerificationItems"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKey1">Key1 of the first element to be swapped.</param>
    /// <param name="nKey2">Key1 of the second element to be swapped.</param>
    [OperationContract(Name = "VerificationItemsSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void VerificationItemsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
    /// <summary>
    /// Method to move a from one position to another in the collection member <see cref="PrinterProgramData.VerificationItems"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKeyFrom">Key1 of element to be moved.</param>
    /// <param name="nKeyTo">Position where to move the element to. Values &lt; 0 are interpreted as 0, values &gt; Count are interpreted as Count, that means the last position will be used.</param>
    [OperationContract(Name = "VerificationItemsMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void VerificationItemsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    /// <summary>
    /// Method to add a new object to the collection member <see cref="PrinterProgramData.Barcodes"/> for a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "BarcodesAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesAdd_Long(long nOid, long nParentId, long nServerId, long? value);
    /// <summary>
    /// Method to remove an element from the collection member <see cref="PrinterProgramData.Barcodes"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nIndex">Zero-based position of the element to be removed.</param>
    [OperationContract(Name = "BarcodesRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
    /// <summary>
    /// Method to remove all elements from the collection member <see cref="PrinterProgramData.Barcodes"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    [OperationContract(Name = "BarcodesClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesClear_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Method to swap single elements in the collection member <see cref="PrinterProgramData.Barcodes"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKey1">Key1 of the first element to be swapped.</param>
    /// <param name="nKey2">Key1 of the second element to be swapped.</param>
    [OperationContract(Name = "BarcodesSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
    /// <summary>
    /// Method to move a from one position to another in the collection member <see cref="PrinterProgramData.Barcodes"/> of a specific instance of <see cref="PrinterProgramData"/>.
    /// </summary>
    /// <param name="nOid">nOid of souce object on printer.</param>
    /// <param name="nKeyFrom">Key1 of element to be moved.</param>
    /// <param name="nKeyTo">Position where to move the element to. Values &lt; 0 are interpreted as 0, values &gt; Count are interpreted as Count, that means the last position will be used.</param>
    [OperationContract(Name = "BarcodesMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void BarcodesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
  }
}
