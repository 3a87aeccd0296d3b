/*
 * Declares a sessionful WCF service contract, extending IChannelPing, for a squeegee process
 * object held by the server. It follows the same pattern as the other squeegee contracts. Create
 * or CreateWithInitialData make an object, Reload_Long reads one back by object id, parent id and
 * server id, and setters change single values by that same triple. Its only setters are a speed
 * and a pressure for front and rear.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISqueegeeProcess", SessionMode = SessionMode.Required)]
	public interface ISqueegeeProcess : IChannelPing
	{

		/// <summary>
		/// Obsolete in favour of Reload_Long, whose long ids can reach values above Int32.MaxValue.
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SqueegeeProcess Reload(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeProcess Reload_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		[OperationContract(Name = "AssociationChanged_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		/// <summary>
		/// Only this form of the association notice is not obsolete; the association id is still an
		/// int.
		/// </summary>
		[OperationContract(Name = "AssociationChanged_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeProcess Create();
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeProcess CreateWithInitialData(SqueegeeProcess dcInitializeData);
		/// <summary>
		/// Speeds take Int32 and pressures take Double, so a fractional speed has to be converted
		/// before the call.
		/// </summary>
		[OperationContract(Name = "set_FrontSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FrontSpeed_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_RearSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RearSpeed_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_FrontPressure_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FrontPressure_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_RearPressure_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RearPressure_Long(long nOid, long nParentId, long nServerId, System.Double value);
	}
}
