/*
 * Declares a session-bound WCF contract that creates, reloads and edits
 * AdditionalOperationInformation data objects on the service. Create, CreateWithInitialData and
 * CreateInitialized take no object identifiers and return a data object. Every other call names an
 * existing object by nOid, nParentId and nServerId. The ValidPlacementOptions collection is
 * changed only through Add, Remove and Clear.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Transactions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Communication.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Status.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Application;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Status.Objects;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(SessionMode = System.ServiceModel.SessionMode.Required, Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAdditionalOperationInformation")]
	public interface IAdditionalOperationInformation
	{

		/// <summary>
		/// Returns the named object's state from the service as an AdditionalOperationInformation
		/// data object.
		/// </summary>
		[OperationContract (Name = "Reload")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		AdditionalOperationInformation Reload(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// The obsolete form takes an AssociationId. AssociationChanged_Int passes the identifier
		/// as an int and, having no Name, uses its method name on the wire.
		/// </summary>
		[OperationContract (Name = "AssociationChanged")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);


		[OperationContract (Name = "Create")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		AdditionalOperationInformation Create();


		/// <summary>
		/// The initial values arrive as a whole data object, so a single call both creates and
		/// fills it.
		/// </summary>
		[OperationContract (Name = "CreateWithInitialData")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		AdditionalOperationInformation CreateWithInitialData(AdditionalOperationInformation dcInitializeData);


		/// <summary>
		/// key1 and value1 are both Int32? and may be sent as null. Remove identifies an entry by
		/// key1 alone.
		/// </summary>
		[OperationContract (Name = "ValidPlacementOptionsAdd")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void ValidPlacementOptionsAdd(int nOid, int nParentId, int nServerId, Int32? key1, Int32? value1);


		[OperationContract (Name = "ValidPlacementOptionsRemove")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void ValidPlacementOptionsRemove(int nOid, int nParentId, int nServerId, Int32? key1);


		[OperationContract (Name = "ValidPlacementOptionsClear")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void ValidPlacementOptionsClear(int nOid, int nParentId, int nServerId);

		[OperationContract (Name = "CreateInitialized")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		AdditionalOperationInformation CreateInitialized();
	}
}
