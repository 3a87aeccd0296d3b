using System;
using System.ServiceModel;
using System.Collections;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using DcBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DcArchitectureObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using DcTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	#region Service Contract

	/// <summary>
	/// Service contract for the BoardWidthRestriction interface
	/// 
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro" 
		+ "/Contracts/Service/Business/Objects/IBoardWidthRestriction" ,
		SessionMode = SessionMode.Required)]
	public interface IBoardWidthRestriction
	{
		#region Operation contract
		
		
		/// <summary>
		/// Reloads from the database the object identified by the nOID parameter and returns it to the caller.
		/// </summary>
		/// <param name="nOid">Identifier of the wanted object</param>
		/// <param name="nParentId">Identifier of <see cref="DcArchitectureObjects.IParentLinkedObject"/></param>
		/// <param name="nServerId">Identifier of the <see cref="DcArchitectureObjects.ServerEntity"/> owning the object</param>
		/// <returns>Returns the wanted object, or null if no object is identified by nOID.</returns>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.BoardWidthRestriction Reload(int nOid, int nParentId, int nServerId);

		

		/// <summary><Br />
		/// Obsolete: in favor of AssociationChanged_Int<Br /> 
		/// Generic method for notification about the association with an other class occurs.<Br />
		/// The method must be called on client when an object should be disassociated 
		/// because the associated object is removed.<Br />
		/// End developers are typically interested in getter methods only. <Br />
		/// If the end developer has to set an association directly, he uses e.g.,&nbsp;setGrillAssociation&nbsp;... 
		/// </summary>
		/// <param name="nOid">Identifier of the wanted object</param>
		/// <param name="nParentId">Identifier of <see cref="DcArchitectureObjects.IParentLinkedObject"/></param>
		/// <param name="nServerId">Identifier of the <see cref="DcArchitectureObjects.ServerEntity"/> owning the object</param>
		/// <param name="aid"><see cref="DcTypes.AssociationId"/> of the association to be changed.</param>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, DcTypes.AssociationId aid);

		/// <summary><Br />
		/// Generic method for notification about the association with an other class occurs.<Br />
		/// The method must be called on client when an object should be disassociated 
		/// because the associated object is removed.<Br />
		/// End developers are typically interested in getter methods only. <Br />
		/// If the end developer has to set an association directly, he uses e.g.,&nbsp;setGrillAssociation&nbsp;... 
		/// </summary>
		/// <param name="nOid">Identifier of the wanted object</param>
		/// <param name="nParentId">Identifier of <see cref="DcArchitectureObjects.IParentLinkedObject"/></param>
		/// <param name="nServerId">Identifier of the <see cref="DcArchitectureObjects.ServerEntity"/> owning the object</param>
		/// <param name="aid"><see cref="DcTypes.AssociationId"/> of the association to be changed.</param>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Returns an new initialized object.
		/// </summary> 
		/// <returns>
		/// Returns the new initialized object, or null in case of error.
		/// </returns>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.BoardWidthRestriction Create();

		/// <summary>
		/// Returns an new initialized object. But some of its data (properties, associations...) 
		/// are initialized with the eponym ones of the dcInitializeData parameter.
		/// </summary>
		/// <param name="dcInitializeData">Object from which specific data is copied into the returned object.</param>
		/// <returns>Returns the new initialized object, or null in case of error.</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.BoardWidthRestriction CreateWithInitialData(DcBusinessObjects.BoardWidthRestriction dcInitializeData);

		/// <summary>Sets the data member MinimumWidth</summary> 
		[OperationContract(Name = "set_MinimumWidth")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MinimumWidth(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Double value);


		/// <summary>
		/// Sets the data member MaximumWidth
		/// </summary> 
		[OperationContract(Name = "set_MaximumWidth")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MaximumWidth(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Double value);

		
		/// <summary>
		/// Return the system suggestions for the data member MaximumWidth
		/// </summary> 
		[OperationContract(Name = "get_MaximumWidthSuggestionsNi")]
		[ReferencePreservingDataContractFormat()]		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Collections.ArrayList get_MaximumWidthSuggestionsNi(System.Int32 nOid, int nParentId, int nServerId);

		/// <summary>
		/// Return the system suggestions for the data member MaximumWidth
		/// </summary> 
		[OperationContract(Name = "get_MaximumWidthSuggestions")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Collections.ArrayList get_MaximumWidthSuggestions(System.Int32 nOid, int nParentId, int nServerId);
		#endregion
	}

	#endregion
}
