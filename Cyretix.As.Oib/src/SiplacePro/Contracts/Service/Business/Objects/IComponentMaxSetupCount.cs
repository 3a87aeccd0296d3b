/*
 * Declares a session-bound WCF service contract for working with a ComponentMaxSetupCount object
 * on the server. Each per-object operation names its target by an object id, a parent id and a
 * server id. The obsolete int-id overloads are paired with long-id counterparts. Any operation may
 * return a SiplaceProInterfaceFault, and the contract also inherits the operations of
 * IChannelPing.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

	/// <summary>Defines all methodscalls and properties of the InterfaceObject <see cref="ComponentMaxSetupCount"/>.</summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponentMaxSetupCount")]
	public interface IComponentMaxSetupCount : IChannelPing
	{
		#region Method

		/// <summary>
		/// The explicit Name fixes the operation name on the wire, so renaming the C# method does
		/// not change what clients call.
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ComponentMaxSetupCount Reload(int nOid, int nParentId, int nServerId);
		
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentMaxSetupCount Reload_Long(long nOid, long nParentId, long nServerId);
	
		/// <summary>
		/// Marked obsolete without a message; the long-id replacement, AssociationChanged_Int_Long,
		/// takes the association as an int rather than an AssociationId.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		
		/// <summary>
		/// With no Name given, WCF uses the method name as the operation name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentMaxSetupCount Create();
	
		/// <summary>
		/// Unlike the id-based operations, this one takes a whole ComponentMaxSetupCount data
		/// contract as input.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentMaxSetupCount CreateWithInitialData(ComponentMaxSetupCount dcInitializeData);
		#endregion Method
	
		#region Properties
		/// <summary>
		/// Property setters are separate operations because a WCF contract carries only methods;
		/// each takes the three ids plus the new value.
		/// </summary>
		[OperationContract(Name = "set_MaxSetupCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_MaxSetupCount(int nOid, int nParentId, int nServerId, int value);
		
		[OperationContract(Name = "set_MaxSetupCount_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MaxSetupCount_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name = "set_Ignore")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Ignore(int nOid, int nParentId, int nServerId, bool value);
		
		[OperationContract(Name = "set_Ignore_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Ignore_Long(long nOid, long nParentId, long nServerId, bool value);
		#endregion Properties
	}
}
