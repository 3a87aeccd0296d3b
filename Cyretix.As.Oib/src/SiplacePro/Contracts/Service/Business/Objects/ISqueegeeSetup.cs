/*
 * Declares a sessionful WCF service contract, extending IChannelPing, for a squeegee setup object
 * held by the server. Besides the Create, Reload and AssociationChanged operations shared with the
 * other squeegee contracts, it sets three scalar values and edits a keyed collection of squeegee
 * processes. Every operation after creation names the setup by object id, parent id and server id.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISqueegeeSetup", SessionMode = SessionMode.Required)]
	public interface ISqueegeeSetup : IChannelPing
	{

		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SqueegeeSetup Reload(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeSetup Reload_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		[OperationContract(Name = "AssociationChanged_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		[OperationContract(Name = "AssociationChanged_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		/// <summary>
		/// Create takes nothing and CreateWithInitialData takes a SqueegeeSetup to start from; both
		/// return the new object.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeSetup Create();
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeSetup CreateWithInitialData(SqueegeeSetup dcInitializeData);
		[OperationContract(Name = "set_DwellHeight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DwellHeight_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		/// <summary>
		/// PrintGap is the only one of the three setters that takes a Double; DwellHeight and
		/// PrintDeposits take Int32.
		/// </summary>
		[OperationContract(Name = "set_PrintGap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PrintGap_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_PrintDeposits_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PrintDeposits_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		/// <summary>
		/// Adds an entry under key1 with value1; both are nullable Int64, so the contract lets a
		/// caller send null for either.
		/// </summary>
		[OperationContract(Name = "SqueegeeProcessesAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SqueegeeProcessesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<System.Int64> key1, System.Nullable<System.Int64> value1);
		/// <summary>
		/// Removes by key alone, so a caller needs only the key1 used when the entry was added.
		/// </summary>
		[OperationContract(Name = "SqueegeeProcessesRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SqueegeeProcessesRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<System.Int64> key1);
		/// <summary>
		/// Clears the whole collection in one call, taking only the setup's ids.
		/// </summary>
		[OperationContract(Name = "SqueegeeProcessesClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SqueegeeProcessesClear_Long(long nOid, long nParentId, long nServerId);
	}
}
