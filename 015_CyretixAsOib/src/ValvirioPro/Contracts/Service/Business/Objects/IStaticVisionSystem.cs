/*
 * Declares a sessionful WCF service contract for reading a vision system's type from an object id,
 * a parent id and a server id. Each of the three lookups comes in an obsolete int form and a newer
 * long form, published under distinct fixed operation names. All six declare the same typed fault.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Cyretix.As.Oib.ValvirioPro.Contracts.Service.Business.Objects {
	/// <summary>
	/// SessionMode.Required lets the service be exposed only on a binding that supports sessions.
	/// The contract also inherits the IChannelPing operations.
	/// </summary>
	[ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IStaticVisionSystem", SessionMode = SessionMode.Required)]
	public interface IStaticVisionSystem : Cyretix.As.Oib.ValvirioPro.Contracts.Service.Architecture.Interfaces.IChannelPing {
		/// <summary>
		/// The int overloads stay in the contract for existing clients. Obsolete only warns at
		/// compile time, and every call can still fail with ValvirioProInterfaceFault.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "get_TypeNi")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.VisionSystemType get_TypeNi(
	int nOid,
	int nParentId,
	int nServerId);
		
		[System.ServiceModel.OperationContract(Name = "get_Type")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.VisionSystemType get_Type(
	int nOid,
	int nParentId,
	int nServerId);
		
		/// <summary>
		/// Unlike the two lookups above, this one returns a plain int rather than a
		/// VisionSystemType.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "get_TypeRef")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TypeRef(
	int nOid,
	int nParentId,
	int nServerId);
		
		/// <summary>
		/// The explicit Name fixes the operation name on the wire, so renaming the C# method would
		/// not break clients. Because an int widens to long without loss, int callers can switch
		/// with the same values.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "get_TypeNi_Long")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
		Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.VisionSystemType get_TypeNi_Long(
	long nOid,
	long nParentId,
	long nServerId);
		
		[System.ServiceModel.OperationContract(Name = "get_Type_Long")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
		Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.VisionSystemType get_Type_Long(
	long nOid,
	long nParentId,
	long nServerId);
		
		/// <summary>
		/// Returns long, matching the widened ids of this form.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "get_TypeRef_Long")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
		long get_TypeRef_Long(
	long nOid,
	long nParentId,
	long nServerId);
	}
}
