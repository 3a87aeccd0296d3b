/*
 * Declares a sessionful WCF service contract, extending IChannelPing, for reading a static
 * attachable head's offset and type. Each operation addresses the head by object id, parent id and
 * server id, and the int forms are obsolete in favour of the _Long forms. Declared server errors
 * arrive as SiplaceProInterfaceFault.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticAttachableHead", SessionMode = SessionMode.Required)]
	public interface IStaticAttachableHead : IChannelPing
	{

		/// <summary>
		/// The three offsets come back as out parameters, which WCF carries in the reply message,
		/// so the caller waits for the server's answer.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);
		[OperationContract(Name = "get_TypeNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AttachableHeadType get_TypeNi(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_Type")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AttachableHeadType get_Type(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Returns the type as a number rather than an AttachableHeadType object; in the long form
		/// that number widens to long along with the ids.
		/// </summary>
		[OperationContract(Name = "get_TypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TypeRef(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_TypeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHeadType get_TypeNi_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "get_Type_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHeadType get_Type_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "get_TypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
	}
}
