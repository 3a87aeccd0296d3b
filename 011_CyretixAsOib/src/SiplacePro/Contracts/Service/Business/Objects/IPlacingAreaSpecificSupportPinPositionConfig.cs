/*
 * Declares the session-bound WCF contract through which a client works with placing-area
 * support-pin position configuration objects. Create and CreateWithInitialData take no identifying
 * ids. Every other operation names an existing object by the nOid, nParentId and nServerId triple,
 * and Reload returns that object's state as a PlacingAreaSpecificSupportPinPositionConfig data
 * contract. The three SpecificSupportPinPositionConfigurations operations edit a collection on the
 * object one string key at a time, or clear it entirely. Every operation may return a
 * SiplaceProInterfaceFault as a typed fault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF refuse a binding without session support, so callers must
	/// open a sessionful channel for any of these operations.
	/// </summary>
	[ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacingAreaSpecificSupportPinPositionConfig",
	                 SessionMode=SessionMode.Required)]
	public interface IPlacingAreaSpecificSupportPinPositionConfig
		{
		#region Methods
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacingAreaSpecificSupportPinPositionConfig Reload(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		/// <summary>
		/// No Name is given, so the wire name is the method name itself. It takes the association
		/// as a plain int, where the obsolete overload above takes an AssociationId.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacingAreaSpecificSupportPinPositionConfig Create();
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacingAreaSpecificSupportPinPositionConfig CreateWithInitialData(PlacingAreaSpecificSupportPinPositionConfig dcInitializeData);
		/// <summary>
		/// value1 is nullable, so the contract lets a caller send a key with a null value.
		/// </summary>
		[OperationContract(Name = "SpecificSupportPinPositionConfigurationsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SpecificSupportPinPositionConfigurationsAdd(int nOid, int nParentId, int nServerId, string key1, int? value1);
		[OperationContract(Name = "SpecificSupportPinPositionConfigurationsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SpecificSupportPinPositionConfigurationsRemove(int nOid, int nParentId, int nServerId, string key1);
		/// <summary>
		/// Needs only the identifying triple, with no key, unlike Add and Remove.
		/// </summary>
		[OperationContract(Name = "SpecificSupportPinPositionConfigurationsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SpecificSupportPinPositionConfigurationsClear(int nOid, int nParentId, int nServerId);
		#endregion
		}
}
