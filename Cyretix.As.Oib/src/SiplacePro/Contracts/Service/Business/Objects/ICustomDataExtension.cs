/*
 * Declares a session-based WCF contract for reloading, creating and editing CustomDataExtension
 * data objects on a service. Each per-object operation addresses its target with an object, parent
 * and server id, and these are repeated on every call. Each operation has an obsolete Int32-id
 * form and an Int64-id form ending in _Long. Apart from the Reload and Create calls, this contract
 * has one read operation, get_Key. Every other per-object operation sends a single value.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects 
{
	/// <summary>
	/// The required session means a binding without session support makes channel or host opening
	/// throw. The namespace keeps these actions apart from other object contracts that use the same
	/// operation names.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICustomDataExtension", SessionMode = SessionMode.Required)]
	public interface ICustomDataExtension : IChannelPing
	{
		/// <summary>
		/// Ids here are limited to Int32. The _Long form below accepts every id this one does, plus
		/// ids above 2,147,483,647.
		/// </summary>
		[OperationContract(Name = "Reload"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		CustomDataExtension Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);
		[OperationContract(Name = "Reload_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		CustomDataExtension Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		
		/// <summary>
		/// Obsolete without a message, unlike its siblings; callers get a plain compiler warning
		/// with no pointer to the replacement.
		/// </summary>
		[OperationContract(Name = "AssociationChanged"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, AssociationId aid);
		[OperationContract, FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 aid);
		[OperationContract, FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 aid);
		
		/// <summary>
		/// Create takes no input. CreateWithInitialData serializes the supplied object, so the
		/// caller's instance is not linked to what the service stores.
		/// </summary>
		[OperationContract(Name = "Create"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		CustomDataExtension Create();
		
		[OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		CustomDataExtension CreateWithInitialData(CustomDataExtension dcInitializeData);

		/// <summary>
		/// String values may arrive as null, because the signature does not prevent it.
		/// </summary>
		[OperationContract(Name = "set_DisplayText"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DisplayText(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.String value);
		[OperationContract(Name = "set_DisplayText_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_DisplayText_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.String value);

		/// <summary>
		/// The _Int suffix is part of the wire name. The value travels as a plain Int32, and
		/// nothing in the contract limits its range.
		/// </summary>
		[OperationContract(Name = "set_DisplayTextType_Int"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DisplayTextType_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
		[OperationContract(Name = "set_DisplayTextType_Int_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_DisplayTextType_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);

		/// <summary>
		/// Same string-valued pattern as set_DisplayText, with an obsolete Int32 form and a _Long
		/// form.
		/// </summary>
		[OperationContract(Name = "set_Value"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Value(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.String value);
		[OperationContract(Name = "set_Value_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Value_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.String value);

		/// <summary>
		/// The checksum is an Int32 in both forms. Nothing in this contract computes it, so the
		/// caller supplies the value.
		/// </summary>
		[OperationContract(Name = "set_Checksum"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Checksum(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
		[OperationContract(Name = "set_Checksum_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Checksum_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);

		/// <summary>
		/// The only getter in these contracts: it returns the Key string directly, with no need to
		/// reload the whole object.
		/// </summary>
		[OperationContract(Name = "get_Key"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.String get_Key(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);
		/// <summary>
		/// Int64 twin of get_Key, so keys of objects whose ids exceed Int32 range can only be read
		/// here.
		/// </summary>
		[OperationContract(Name = "get_Key_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		System.String get_Key_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

		/// <summary>
		/// The setter is paired with get_Key above, which lets a client read back the string it
		/// stored.
		/// </summary>
		[OperationContract(Name = "set_Key"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Key(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.String value);
		/// <summary>
		/// Parameter names become message element names, so renaming any of them breaks clients
		/// compiled against this contract.
		/// </summary>
		[OperationContract(Name = "set_Key_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Key_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.String value);
	}
}
