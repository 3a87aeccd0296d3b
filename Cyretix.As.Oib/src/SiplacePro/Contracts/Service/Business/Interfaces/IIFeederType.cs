/*
 * Declares a sessionful WCF contract for querying a feeder type addressed by OID, parent id and
 * server id. It checks whether a start track is accepted and returns size, hole-to-hole offset and
 * zero-point offset through out parameters. Each operation has an obsolete int-id form and a _Long
 * form that takes long ids.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;

	[ServiceContract(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIFeederType", SessionMode=SessionMode.Required)]
	public interface IIFeederType : IChannelPing
	{
		/// <summary>
		/// Returns whether the given start track is accepted, as a plain bool in the reply.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AcceptStartTrack(int nOid, int nParentId, int nServerId, int lStartTrack);

        /// <summary>
        /// The start track argument stays int even though the ids widen to long.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AcceptStartTrack_Long(long nOid, long nParentId, long nServerId, int lStartTrack);
		
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);
				
        /// <summary>
        /// Only X and Y come back here, unlike GetSize and GetOffsetZeroPoint, which also return Z.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetHole1Hole2(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);

        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetHole1Hole2_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
		
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// All three out doubles are filled on the service side and returned in the reply message.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);
	}
}
