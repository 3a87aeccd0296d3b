/*
 * Declares the WCF service contract for a PrinterCleaningProfileTQ object held on a remote server.
 * Unlike the other cleaning profile contracts, it sets two double sweep offsets rather than
 * speeds. Every operation declared here, except Create and CreateWithInitialData, identifies the
 * profile by nOid, nParentId and nServerId. Only Reload and the association notices keep obsolete
 * int overloads. The offset and sequence operations take long identifiers only, and any operation
 * may return a SiplaceProInterfaceFault.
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
    /// Interface definition for PrinterCleaningProfileTQ methods.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaningProfileTQ",
        SessionMode = SessionMode.Required)]
public interface IPrinterCleaningProfileTQ : IChannelPing
{
    #region Member get/set and action method declarations

    /// <summary>
    /// The int identifiers limit it to ids no larger than 2,147,483,647; Reload_Long has no such
    /// cap.
    /// </summary>
    [OperationContract(Name = ("Reload"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterCleaningProfileTQ Reload(int nOid, int nParentId, int nServerId);
    #pragma warning restore 612, 618

    /// <summary>
    /// Returns the whole PrinterCleaningProfileTQ data object addressed by the long identifiers.
    /// </summary>
    [OperationContract(Name = ("Reload_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileTQ Reload_Long(long nOid, long nParentId, long nServerId);

    #pragma warning disable 612, 618
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid); 
    #pragma warning restore 612, 618
    
    /// <summary>
    /// The wire name defaults to the method name, AssociationChanged_Int, so it stays distinct from
    /// AssociationChanged.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    #pragma warning restore 612, 618

    /// <summary>
    /// The identifiers are widened to long while aid is left as an int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Creates a profile without any identifiers and returns it.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileTQ Create();

    /// <summary>
    /// Creates a profile whose fields are initialised from dcInitializeData.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileTQ CreateWithInitialData(PrinterCleaningProfileTQ dcInitializeData);

    /// <summary>
    /// The start and end offsets are doubles set through separate calls, and this contract has no
    /// getter for either.
    /// </summary>
    [OperationContract(Name = ("set_CleanSweepOffsetStart_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CleanSweepOffsetStart_Long(long nOid, long nParentId, long nServerId, double value);
    [OperationContract(Name = ("set_CleanSweepOffsetEnd_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CleanSweepOffsetEnd_Long(long nOid, long nParentId, long nServerId, double value);

    /// <summary>
    /// Accepts Nullable&lt;long&gt;, so null may be sent as an entry.
    /// </summary>
    [OperationContract(Name = ("SequenceAdd_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

    /// <summary>
    /// Removes by position nIndex, while the swap and move operations below address entries by key.
    /// </summary>
    [OperationContract(Name = ("SequenceRemove_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

    /// <summary>
    /// Drops every sequence entry in one call.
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
