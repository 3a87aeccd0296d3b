/*
 * Declares the session-bound WCF service contract for folder objects. Every operation names its
 * folder by a single integer object id. A client can load a whole folder, or read and change
 * single properties, the parent link and security entries one call at a time.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  /// <summary>
  /// SessionMode.Required means WCF refuses to open this service on a binding that cannot carry a
  /// session.
  /// </summary>
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFolder", SessionMode = SessionMode.Required)]
  public interface IFolder
  {
    [OperationContract(Name = "LoadFromId")]
    Folder Load(int nOid);

    /// <summary>
    /// Same load as LoadFromId, but this variant carries the reference-preserving format attribute,
    /// so it needs its own operation name.
    /// </summary>
    [OperationContract(Name = "LoadFromIdNi")]
    [ReferencePreservingDataContractFormat]
    Folder LoadNi(int nOid);

    [OperationContract()]
    Boolean CanAddFolder(int nOid, String name);

    /// <summary>
    /// Obsolete only warns compiling callers. The operation stays exposed next to
    /// set_TypeOfFolder_Int, which takes the type as a plain int.
    /// </summary>
    [OperationContract(Name = "set_TypeOfFolder")]
    [Obsolete]
    void set_TypeOfFolder(int nOid, FolderType value);

    [OperationContract()]
    void set_TypeOfFolder_Int(int nOid, int value);

    [OperationContract(Name = "get_FullPath")]
    String get_FullPath(int nOid);

    [OperationContract(Name = "get_Name")]
    String get_Name(int nOid);

    [OperationContract(Name = "set_Name")]
    void set_Name(int nOid, String value);

    [OperationContract(Name = "get_IsSystemFolder")]
    Boolean get_IsSystemFolder(int nOid);

    [OperationContract(Name = "get_IsHybridFolder")]
    Boolean get_IsHybridFolder(int nOid);

    [OperationContract(Name = "get_DisplayName")]
    String get_DisplayName(int nOid);

    [OperationContract(Name = "set_DisplayName")]
    void set_DisplayName(int nOid, String value);

    [OperationContract(Name = "set_ParentFolderRef")]
    void set_ParentFolderRef(int nOid, int parentOID);

    /// <summary>
    /// Only the three security operations declare the typed fault, so failures in the other
    /// operations reach clients as untyped faults.
    /// </summary>
    [OperationContract(Name = "SecurityRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SecurityInfoRemove(int nOid, Nullable<int> key1);

    [OperationContract(Name = "SecurityClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SecurityInfoClear(int nOid);

    [OperationContract(Name = "SecurityAdd2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int SecurityInfoAdd2(int nOid, Nullable<int> key1, int value1);
  }
}
