/*
 * Declares the WCF service contract for a PrinterCleaningProfileCyclone object on a remote server.
 * The contract combines lookup, creation, association notices, three cleaning-speed setters and
 * ordered-sequence editing. Apart from Create and CreateWithInitialData, every operation declared
 * here takes the identifying triple nOid, nParentId and nServerId. The int-identifier overloads
 * are marked obsolete, and the speed and sequence operations have no int form at all. The required
 * session mode means the contract can only run over a binding that supports sessions.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
#region SiplacePro.ContractsFramework namespaces
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Interface definition for PrinterCleaningProfileCyclone methods.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaningProfileCyclone",
        SessionMode = SessionMode.Required)]
public interface IPrinterCleaningProfileCyclone : IChannelPing
{
    #region Member get/set and action method declarations

    /// <summary>
    /// Kept only for callers still using int ids; the largest OID it can address is 2,147,483,647.
    /// </summary>
    [OperationContract(Name = ("Reload"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterCleaningProfileCyclone Reload(int nOid, int nParentId, int nServerId);
    #pragma warning restore 612, 618

    /// <summary>
    /// This long-identifier lookup is the one to use, and it returns the complete
    /// PrinterCleaningProfileCyclone data object.
    /// </summary>
    [OperationContract(Name = ("Reload_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileCyclone Reload_Long(long nOid, long nParentId, long nServerId);

    #pragma warning disable 612, 618
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid); 
    #pragma warning restore 612, 618
    
    /// <summary>
    /// Without an explicit Name, the operation appears on the wire as AssociationChanged_Int and
    /// does not clash with AssociationChanged.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    #pragma warning restore 612, 618

    /// <summary>
    /// The identifiers become long while aid stays an int, the same as in the obsolete int form.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// The only operation besides CreateWithInitialData that takes no identifying triple.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileCyclone Create();

    /// <summary>
    /// The new profile starts from the values in dcInitializeData instead of an empty object.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileCyclone CreateWithInitialData(PrinterCleaningProfileCyclone dcInitializeData);

    /// <summary>
    /// Each speed is set with its own call carrying an int value, and none of the three has a
    /// getter in this contract.
    /// </summary>
    [OperationContract(Name = ("set_WetCleanSpeed_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_WetCleanSpeed_Long(long nOid, long nParentId, long nServerId, int value);
    [OperationContract(Name = ("set_DryCleanSpeed_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DryCleanSpeed_Long(long nOid, long nParentId, long nServerId, int value);
    [OperationContract(Name = ("set_VacuumCleanSpeed_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_VacuumCleanSpeed_Long(long nOid, long nParentId, long nServerId, int value);

    /// <summary>
    /// The entry is sent as Nullable&lt;long&gt;, so null is a value the contract accepts.
    /// </summary>
    [OperationContract(Name = ("SequenceAdd_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

    /// <summary>
    /// SequenceRemove_Long works by index, while SequenceSwap_Long and SequenceMove_Long below work
    /// by key.
    /// </summary>
    [OperationContract(Name = ("SequenceRemove_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

    /// <summary>
    /// Clears every entry at once instead of removing them one by one.
    /// </summary>
    [OperationContract(Name = ("SequenceClear_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceClear_Long(long nOid, long nParentId, long nServerId);


    /// <summary>
    /// Exchange two items which already exist in the collection. Both items MUST be different
    /// otherwise, a fault will be thrown.
    /// </summary>
    [OperationContract(Name = "SequenceSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

    /// <summary>
    /// Move an item within the existing collecton. 
    /// </summary>
    [OperationContract(Name = "SequenceMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    
    #endregion
    }
}
