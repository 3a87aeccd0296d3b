/*
 * Declares the WCF service contract for a PrinterCleaningProfileCycloneDuo object kept on a remote
 * server. A client reloads or creates the profile, reports association changes, sets three
 * cleaning speeds and edits an ordered sequence. Every operation declared here, except the two
 * create calls, is addressed by nOid, nParentId and nServerId. Reload and the association
 * operations keep obsolete int overloads beside their long versions, while all later operations
 * take long identifiers only. A SiplaceProInterfaceFault may be returned by any operation in place
 * of its result.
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
    /// Interface definition for PrinterCleaningProfileCycloneDuo methods.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaningProfileCycloneDuo",
        SessionMode = SessionMode.Required)]
public interface IPrinterCleaningProfileCycloneDuo : IChannelPing
{
    #region Member get/set and action method declarations

    /// <summary>
    /// The int overload covers ids only up to 2,147,483,647; Reload_Long covers the full 64-bit
    /// range.
    /// </summary>
    [OperationContract(Name = ("Reload"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterCleaningProfileCycloneDuo Reload(int nOid, int nParentId, int nServerId);
    #pragma warning restore 612, 618

    /// <summary>
    /// Returns the full PrinterCleaningProfileCycloneDuo data object identified by the long triple.
    /// </summary>
    [OperationContract(Name = ("Reload_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileCycloneDuo Reload_Long(long nOid, long nParentId, long nServerId);

    #pragma warning disable 612, 618
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid); 
    #pragma warning restore 612, 618
    
    /// <summary>
    /// The wire name defaults to AssociationChanged_Int because no Name is given, so it is distinct
    /// from the AssociationId form.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    #pragma warning restore 612, 618

    /// <summary>
    /// The three ids are long, while aid is still an int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Takes no identifiers and returns the created PrinterCleaningProfileCycloneDuo.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileCycloneDuo Create();

    /// <summary>
    /// Same as Create, except that the new profile is built from dcInitializeData.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileCycloneDuo CreateWithInitialData(PrinterCleaningProfileCycloneDuo dcInitializeData);

    /// <summary>
    /// The wet, dry and vacuum speeds each have their own int setter, and the contract declares no
    /// getters for them.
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
    /// Because the value is a Nullable&lt;long&gt;, a null entry can be sent.
    /// </summary>
    [OperationContract(Name = ("SequenceAdd_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

    /// <summary>
    /// Takes a positional index, which differs from the key parameters used by swap and move.
    /// </summary>
    [OperationContract(Name = ("SequenceRemove_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

    /// <summary>
    /// Removes all sequence entries in a single operation.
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
