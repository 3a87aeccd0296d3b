using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// This contract wraps CYRETIX.AS.OIB.SiplacePro.ElectricalMeasuringCapabilities
	/// </summary>
	[ServiceContract(
		SessionMode = SessionMode.Required, 
		Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business" + 
		   "/Objects/IElectricalMeasuringCapabilities")]
	public interface IElectricalMeasuringCapabilities : IChannelPing
	{
		/// <summary>
		/// Reload contents of ElectricalMeasuringCapabilities .
		/// </summary>
		/// <param name="nOid">Entity identifier</param>
		/// <param name="nParentId">Parent identifier</param>
		/// <param name="nServerId">Server identifier</param>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ElectricalMeasuringCapabilities Reload (Int32 nOid, Int32 nParentId, Int32 nServerId);

		/// <summary>
		/// Reload contents of ElectricalMeasuringCapabilities .
		/// </summary>
		/// <param name="nOid">Entity identifier</param>
		/// <param name="nParentId">Parent identifier</param>
		/// <param name="nServerId">Server identifier</param>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalMeasuringCapabilities Reload_Long (Int64 nOid, Int64 nParentId, Int64 nServerId);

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
		/// Reset the ElectricalMeasuringCapabilities ; create a new uninitialized entity on the server,
		/// replacing the entity that currently exists.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalMeasuringCapabilities Create ();
		/// <summary>
		/// Create a new uninitialized entity on the server, replacing the entity that
		/// currently exists. With initial content, which is passed asparameter dcInitializeData.
		/// </summary>
		/// <param name="dcInitializeData">Entity</param>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ElectricalMeasuringCapabilities CreateWithInitialData (ElectricalMeasuringCapabilities dcInitializeData);

		/// <summary>
		/// Methods is used to add one element to the ElectrionMeasuringCapabilities with a key and value specified with parameter nKey and dcValue.
		/// If the key already exists the value is overwritten.
		/// </summary>
		/// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
		/// <param name="nParentId">Identifier of parent entity</param>
		/// <param name="nServerId">Id of server that contains this entity</param>
		/// <param name="key1">Key of element to be added to the ElectrionMeasuringCapabilities</param>
		/// <param name="value1">Value of the element to be added to the ElectrionMeasuringCapabilities.</param>
		[OperationContract(Name = "Capabilities_IntAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Capabilities_IntAdd (Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 key1, int? value1);

		/// <summary>
		/// Methods is used to remove one element from the ElectrionMeasuringCapabilities collection with key nKey.
		/// </summary>
		/// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
		/// <param name="nParentId">Identifier of parent entity</param>
		/// <param name="nServerId">Id of server that contains this entity</param>
		/// <param name="key1">Key of element to be removed from the ElectrionMeasuringCapabilities.</param>
		[OperationContract(Name = "Capabilities_IntRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Capabilities_IntRemove (Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 key1);

		/// <summary>
		/// Methods is used to clear the ElectrionMeasuringCapabilities collection
		/// </summary>
		/// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
		/// <param name="nParentId">Identifier of parent entity</param>
		/// <param name="nServerId">Id of server that contains this entity</param>
		[OperationContract(Name = "Capabilities_IntClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Capabilities_IntClear (Int32 nOid, Int32 nParentId, Int32 nServerId);

		/// <summary>
		/// Methods is used to add one element to the ElectrionMeasuringCapabilities with a key and value specified with parameter nKey and dcValue.
		/// If the key already exists the value is overwritten.
		/// </summary>
		/// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
		/// <param name="nParentId">Identifier of parent entity</param>
		/// <param name="nServerId">Id of server that contains this entity</param>
		/// <param name="key1">Key of element to be added to the ElectrionMeasuringCapabilities</param>
		/// <param name="value1">Value of the element to be added to the ElectrionMeasuringCapabilities.</param>
		[OperationContract(Name = "Capabilities_IntAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Capabilities_IntAdd_Long (Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 key1, long? value1);

		/// <summary>
		/// Methods is used to remove one element from the ElectrionMeasuringCapabilities collection with key nKey.
		/// </summary>
		/// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
		/// <param name="nParentId">Identifier of parent entity</param>
		/// <param name="nServerId">Id of server that contains this entity</param>
		/// <param name="key1">Key of element to be removed from the ElectrionMeasuringCapabilities.</param>
		[OperationContract(Name = "Capabilities_IntRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Capabilities_IntRemove_Long (Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 key1);

		/// <summary>
		/// Methods is used to clear the ElectrionMeasuringCapabilities collection
		/// </summary>
		/// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
		/// <param name="nParentId">Identifier of parent entity</param>
		/// <param name="nServerId">Id of server that contains this entity</param>
		[OperationContract(Name = "Capabilities_IntClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Capabilities_IntClear_Long (Int64 nOid, Int64 nParentId, Int64 nServerId);
	}
}
