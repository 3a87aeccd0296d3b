/*
 * Declares a remote service contract for reading and changing single feeder objects on a server.
 * Each call names its object by an object id, a parent id and a server id, and does not use a held
 * reference. A ProcessingFeeder comes back from Reload and from the create operations; the other
 * operations act on the object that the id triple names. Most operations appear twice, once as an
 * int-keyed form marked obsolete and once as a long-keyed form whose wire name ends in _Long.
 * Every operation is synchronous and can answer with a typed SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.ServiceModel;
  
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

  using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

  /// <summary>
  /// SessionMode.Required makes WCF refuse any binding that cannot carry a session, so a client
  /// proxy keeps one session across its calls. The Namespace value qualifies every operation name
  /// on the wire, so changing it breaks deployed clients. The contract also inherits the operations
  /// of IChannelPing.
  /// </summary>
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessingFeeder", SessionMode = SessionMode.Required)]
  public interface IProcessingFeeder : IChannelPing
  {
    /// <summary>
    /// The Name values are needed because a published contract cannot hold two operations with the
    /// same name, so this pair goes out as Reload and Reload_Long. The int form only reaches ids up
    /// to Int32.MaxValue (2,147,483,647); an id of 3,000,000,000 can go only through Reload_Long.
    /// Obsolete raises compiler warnings for callers but leaves the operation published.
    /// </summary>
    [OperationContract(Name = "Reload", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessingFeeder Reload(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "Reload_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeeder Reload_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// This is the only AssociationChanged form that takes the AssociationId type. The two forms
    /// below pass the association as a plain int, and this one is marked obsolete without a
    /// message.
    /// </summary>
    [OperationContract(Name = "AssociationChanged", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
	
    /// <summary>
    /// With no Name set, the method name becomes the wire name. That keeps AssociationChanged_Int
    /// and AssociationChanged_Int_Long apart from the AssociationChanged operation above.
    /// </summary>
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
	
    /// <summary>
    /// Only the three ids widen to long; aid stays int in both forms.
    /// </summary>
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
	
    /// <summary>
    /// Like the other create operations, this takes no id triple and returns a ProcessingFeeder
    /// data contract.
    /// </summary>
    [OperationContract(Name = "Create", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeeder Create();

	/// <summary>
	/// This C# overload of Create must be published as CreateOverloadedConstructor, because the
	/// parameterless form already holds the name Create. initObj is nullable, so null can be sent.
	/// </summary>
	[OperationContract(Name = "CreateOverloadedConstructor", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessingFeeder Create(Int32? initObj);
    
    /// <summary>
    /// The long counterpart of CreateOverloadedConstructor. It gets a distinct method name,
    /// Create_Long, and does not overload Create.
    /// </summary>
    [OperationContract(Name = "CreateOverloadedConstructor_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeeder Create_Long(Int64? initObj);
    
    /// <summary>
    /// Takes a whole ProcessingFeeder data contract as input and returns a ProcessingFeeder, with
    /// no id triple.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeeder CreateWithInitialData(ProcessingFeeder dcInitializeData);

	/// <summary>
	/// The three out values travel back in the reply message, and the client proxy assigns pdX, pdY
	/// and pdZ when the call returns.
	/// </summary>
	[OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);
		
	/// <summary>
	/// Sets all three offsets in one call. set_OffsetX, set_OffsetY and set_OffsetZ below each
	/// change a single axis.
	/// </summary>
	[OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);
		
	/// <summary>
	/// SetAllFixed and SetAllUnFixed take only the id triple, while set_Fixed below passes an
	/// explicit Boolean.
	/// </summary>
	[OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetAllFixed(int nOid, int nParentId, int nServerId);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SetAllFixed_Long(long nOid, long nParentId, long nServerId);
		
	/// <summary>
	/// pFeederType is nullable, so null can be sent, and the long form widens it to Int64? together
	/// with the ids.
	/// </summary>
	[OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void PutFeederType(int nOid, int nParentId, int nServerId, Int32? pFeederType);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void PutFeederType_Long(long nOid, long nParentId, long nServerId, Int64? pFeederType);
		
	[OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetAllUnFixed(int nOid, int nParentId, int nServerId);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SetAllUnFixed_Long(long nOid, long nParentId, long nServerId);
		
	/// <summary>
	/// CopyComponents and CopyFeederDivisions pass a second object as a nullable value beside the
	/// triple of the object being called. Their long forms widen that value to Int64?.
	/// </summary>
	[OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CopyComponents(int nOid, int nParentId, int nServerId, Int32? sourceFeeder);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CopyComponents_Long(long nOid, long nParentId, long nServerId, Int64? sourceFeeder);
		
	/// <summary>
	/// Returns a ProcessingFeederDivision, the data contract served by IProcessingFeederDivision.
	/// nDivision stays int even in the long form.
	/// </summary>
	[OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessingFeederDivision ProcessingDivisionByIndex(int nOid, int nParentId, int nServerId, int nDivision);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeederDivision ProcessingDivisionByIndex_Long(long nOid, long nParentId, long nServerId, int nDivision);
		
	[OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CopyFeederDivisions(int nOid, int nParentId, int nServerId, Int32? processingFeederSource);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CopyFeederDivisions_Long(long nOid, long nParentId, long nServerId, Int64? processingFeederSource);
		
    /// <summary>
    /// Service contracts carry only methods, so property access is published as get_ and set_
    /// operations, each with an explicit wire name. The StartTrack value stays int in both forms.
    /// </summary>
    [OperationContract(Name = "set_StartTrack", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StartTrack(int nOid, int nParentId, int nServerId, int value);
    [OperationContract(Name = "set_StartTrack_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StartTrack_Long(long nOid, long nParentId, long nServerId, int value);
    
    [OperationContract(Name = "set_Fixed", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Fixed(int nOid, int nParentId, int nServerId, Boolean value);
    [OperationContract(Name = "set_Fixed_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Fixed_Long(long nOid, long nParentId, long nServerId, Boolean value);
    
    [OperationContract(Name = "set_OffsetX", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
    [OperationContract(Name = "set_OffsetX_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
    
    [OperationContract(Name = "set_OffsetY", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
    [OperationContract(Name = "set_OffsetY_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
    
    [OperationContract(Name = "set_OffsetZ", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
    [OperationContract(Name = "set_OffsetZ_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// get_TableOwnerNi and get_TableOwner have the same parameters and return type, but they are
    /// separate operations with separate wire names.
    /// </summary>
    [OperationContract(Name = "get_TableOwnerNi", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Table get_TableOwnerNi(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "get_TableOwnerNi_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table get_TableOwnerNi_Long(long nOid, long nParentId, long nServerId);
    
    [OperationContract(Name = "get_TableOwner", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Table get_TableOwner(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "get_TableOwner_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table get_TableOwner_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// The Ref getters return a number, not an object. The int form returns Int32 and so cannot
    /// report a value above 2,147,483,647; the long form returns such a value as Int64.
    /// </summary>
    [OperationContract(Name = "get_TableOwnerRef", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Int32 get_TableOwnerRef(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "get_TableOwnerRef_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int64 get_TableOwnerRef_Long(long nOid, long nParentId, long nServerId);
    
    [OperationContract(Name = "get_TypeNi", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessingFeederType get_TypeNi(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "get_TypeNi_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeederType get_TypeNi_Long(long nOid, long nParentId, long nServerId);
    
    [OperationContract(Name = "get_Type", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessingFeederType get_Type(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "get_Type_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeederType get_Type_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// The value is nullable, so null can be sent, and it widens to Int64? in the long form
    /// together with the ids.
    /// </summary>
    [OperationContract(Name = "set_Type", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Type(int nOid, int nParentId, int nServerId, Nullable<int> value);
    [OperationContract(Name = "set_Type_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Type_Long(long nOid, long nParentId, long nServerId, Nullable<Int64> value);
    
    /// <summary>
    /// Has the same parameter shape as set_Type; here the nullable value is named nCouplerOid.
    /// </summary>
    [OperationContract(Name = "set_TypeRef", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_TypeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
    [OperationContract(Name = "set_TypeRef_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_TypeRef_Long(long nOid, long nParentId, long nServerId, Nullable<Int64> nCouplerOid);
    /// <summary>
    /// The return width follows the id width: Int32 here and Int64 from get_TypeRef_Long.
    /// </summary>
    [OperationContract(Name = "get_TypeRef", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Int32 get_TypeRef(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "get_TypeRef_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int64 get_TypeRef_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// key1 and value1 are both nullable, and the long form widens both to Int64?.
    /// </summary>
    [OperationContract(Name = "ProcessingDivisionsAdd", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ProcessingDivisionsAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);
    [OperationContract(Name = "ProcessingDivisionsAdd_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ProcessingDivisionsAdd_Long(long nOid, long nParentId, long nServerId, Int64? key1, Int64? value1);
    
    /// <summary>
    /// Takes only key1, where the add operation also takes value1.
    /// </summary>
    [OperationContract(Name = "ProcessingDivisionsRemove", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ProcessingDivisionsRemove(int nOid, int nParentId, int nServerId, int? key1);
    [OperationContract(Name = "ProcessingDivisionsRemove_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ProcessingDivisionsRemove_Long(long nOid, long nParentId, long nServerId, Int64? key1);
    
    /// <summary>
    /// Takes only the id triple, with no key.
    /// </summary>
    [OperationContract(Name = "ProcessingDivisionsClear", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ProcessingDivisionsClear(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "ProcessingDivisionsClear_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ProcessingDivisionsClear_Long(long nOid, long nParentId, long nServerId);
  }
}
