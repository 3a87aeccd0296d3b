using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// This contract wraps CYRETIX.AS.OIB.SiplacePro.ElectricalEntityResistor
	/// </summary>
	[ServiceContract(
		SessionMode = SessionMode.Required, 
		Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business" + 
		   "/Objects/IElectricalEntityResistor")]
	public interface IElectricalEntityResistor : IChannelPing
	{
		/// <summary>
		/// Reload contents of ElectricalEntityResistor .
		/// </summary>
		/// <param name="nOid">Entity identifier</param>
		/// <param name="nParentId">Parent identifier</param>
		/// <param name="nServerId">Server identifier</param>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ElectricalEntityResistor Reload (Int32 nOid, Int32 nParentId, Int32 nServerId);

		/// <summary>
		/// Reload contents of ElectricalEntityResistor .
		/// </summary>
		/// <param name="nOid">Entity identifier</param>
		/// <param name="nParentId">Parent identifier</param>
		/// <param name="nServerId">Server identifier</param>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalEntityResistor Reload_Long (Int64 nOid, Int64 nParentId, Int64 nServerId);

		/// <summary>
		/// Notify channel of a change in an association
		/// </summary>
		/// <param name="nOid">OID of the element within the association.</param>
		/// <param name="nParentId">Identifier of parent entity</param>
		/// <param name="nServerId">Id of server that contains this entity</param>
		/// <param name="aid">Identifier of the association to be changed.</param>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged (Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);
		
	
		/// <summary>
		/// Notify channel of change in association
		/// </summary>
		/// <param name="nOid">OID of the element within the associated list.</param>
		/// <param name="nParentId">Identifier of the parent identity</param>
		/// <param name="nServerId">ID of the server that owns the entity</param>
		/// <param name="aid">
		/// Association, which is to be changed. Note: only composition and self associations
		/// are supported
		/// </param>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int (Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);
		
	
		/// <summary>
		/// Notify channel of change in association
		/// </summary>
		/// <param name="nOid">OID of the element within the associated list.</param>
		/// <param name="nParentId">Identifier of the parent identity</param>
		/// <param name="nServerId">ID of the server that owns the entity</param>
		/// <param name="aid">
		/// Association, which is to be changed. Note: only composition and self associations
		/// are supported
		/// </param>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long (Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);
		/// <summary>
		/// Reset the ElectricalEntityResistor ; create a new uninitialized entity on the server,
		/// replacing the entity that currently exists.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalEntityResistor Create ();
		/// <summary>
		/// Create a new uninitialized entity on the server, replacing the entity that
		/// currently exists. With initial content, which is passed asparameter dcInitializeData.
		/// </summary>
		/// <param name="dcInitializeData">Entity</param>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalEntityResistor CreateWithInitialData (ElectricalEntityResistor dcInitializeData);

	}
}
