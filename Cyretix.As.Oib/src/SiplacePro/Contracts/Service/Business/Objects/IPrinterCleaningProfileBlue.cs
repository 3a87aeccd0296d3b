/*
 * Declares the WCF service contract for reading, creating and editing a PrinterCleaningProfileBlue
 * object held on a remote server. Every operation declared here, except the two create calls,
 * names the profile by nOid, nParentId and nServerId. Reload and the association notices keep
 * obsolete int forms beside their _Long forms, while the speed setters and the sequence operations
 * exist only with long identifiers. The sequence operations edit one ordered collection by value,
 * by index or by key. Any of the operations may answer with a typed SiplaceProInterfaceFault.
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
    /// Interface definition for PrinterCleaningProfileBlue methods.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaningProfileBlue",
        SessionMode = SessionMode.Required)]
public interface IPrinterCleaningProfileBlue : IChannelPing
{
    #region Member get/set and action method declarations

    /// <summary>
    /// This is the obsolete int form: an id above 2,147,483,647 is out of its reach, and
    /// Reload_Long takes the same triple as long.
    /// </summary>
    [OperationContract(Name = ("Reload"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterCleaningProfileBlue Reload(int nOid, int nParentId, int nServerId);
    #pragma warning restore 612, 618

    /// <summary>
    /// Returns the whole PrinterCleaningProfileBlue data object for the given identifiers.
    /// </summary>
    [OperationContract(Name = ("Reload_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileBlue Reload_Long(long nOid, long nParentId, long nServerId);

    #pragma warning disable 612, 618
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid); 
    #pragma warning restore 612, 618
    
    /// <summary>
    /// With no Name set, the wire name is AssociationChanged_Int, which keeps it distinct from the
    /// AssociationId-based operation.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    #pragma warning restore 612, 618

    /// <summary>
    /// Only the identifiers are widened to long; aid remains an int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Needs no identifiers and returns the newly created profile.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileBlue Create();

    /// <summary>
    /// Creates the profile with its fields seeded from dcInitializeData.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterCleaningProfileBlue CreateWithInitialData(PrinterCleaningProfileBlue dcInitializeData);

    /// <summary>
    /// Wet, dry and vacuum speeds are each set by a separate call taking an int; this contract
    /// declares no matching getters.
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
    /// The value is Nullable&lt;long&gt;, so a caller can send null as an entry.
    /// </summary>
    [OperationContract(Name = ("SequenceAdd_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

    /// <summary>
    /// Removes an entry by its position nIndex, whereas swap and move identify entries by key.
    /// </summary>
    [OperationContract(Name = ("SequenceRemove_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SequenceRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

    /// <summary>
    /// Empties the whole sequence in one call, where SequenceRemove_Long drops a single entry.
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
