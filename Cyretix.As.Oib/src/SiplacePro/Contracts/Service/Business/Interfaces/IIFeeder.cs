/*
 * Declares a sessionful WCF contract for reading and changing one feeder's offsets, start track,
 * fixed state, feeder type and copied components, and for reading its owning table. Every
 * operation addresses the feeder with the same OID, parent id and server id. Each operation comes
 * in pairs: an obsolete form with int ids and a _Long form with long ids. The long ids let values
 * above 2,147,483,647 through. Clients should move to the _Long operations, which also widen the
 * id-valued arguments and results.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

	[ServiceContract(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIFeeder", SessionMode=SessionMode.Required)]
	public interface IIFeeder : IChannelPing
	{
		/// <summary>
		/// The three out values travel back in the reply message; nothing is sent for them in the
		/// request.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
		
        /// <summary>
        /// Same out-parameter reply as GetOffset, addressed with long ids.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);
		
        /// <summary>
        /// SetOffset writes all three axes in one call, whereas set_OffsetX, set_OffsetY and
        /// set_OffsetZ below each change a single axis.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
		
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);
		
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllFixed(int nOid, int nParentId, int nServerId);
		
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed_Long(long nOid, long nParentId, long nServerId);
		
        /// <summary>
        /// The feeder type is passed as int? here, so a client can send null as well as a value.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutFeederType(int nOid, int nParentId, int nServerId, int? pFeederType);

        /// <summary>
        /// The feeder type widens to long? together with the ids, matching the long OIDs of the
        /// _Long operations.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutFeederType_Long(long nOid, long nParentId, long nServerId, long? pFeederType);
		
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CopyComponents(int nOid, int nParentId, int nServerId, int? sourceFeeder);

        /// <summary>
        /// The source feeder is a nullable long here, in step with the long ids.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void CopyComponents_Long(long nOid, long nParentId, long nServerId, long? sourceFeeder);
		
        [OperationContract(Name="set_StartTrack"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StartTrack(int nOid, int nParentId, int nServerId, int value);
		
        /// <summary>
        /// Only the ids widen to long; the start track value stays int, as in the obsolete
        /// set_StartTrack.
        /// </summary>
        [OperationContract(Name="set_StartTrack_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]		
        void set_StartTrack_Long(long nOid, long nParentId, long nServerId, int value);
		
        [OperationContract(Name="set_Fixed"), FaultContract(typeof(SiplaceProInterfaceFault))]	
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);
		
        [OperationContract(Name="set_Fixed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Fixed_Long(long nOid, long nParentId, long nServerId, bool value);
		
        /// <summary>
        /// The per-axis setters each take a single double. SetOffset_Long changes all three axes at
        /// once.
        /// </summary>
        [OperationContract(Name="set_OffsetX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
		
        [OperationContract(Name="set_OffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
		
        [OperationContract(Name="set_OffsetY"), FaultContract(typeof(SiplaceProInterfaceFault))] 
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
		
        [OperationContract(Name="set_OffsetY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))] 
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
		
        [OperationContract(Name="set_OffsetZ"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
		
        [OperationContract(Name="set_OffsetZ_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
		
        /// <summary>
        /// The Ni and plain variants share the same signature and return type. How their Table
        /// results differ is not visible here.
        /// </summary>
        [OperationContract(Name="get_TableOwnerNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Table get_TableOwnerNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_TableOwnerNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Table get_TableOwnerNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name="get_TableOwner"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Table get_TableOwner(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_TableOwner_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Table get_TableOwner_Long(long nOid, long nParentId, long nServerId);
		
        /// <summary>
        /// Returns a reference id rather than a Table, and the returned int can hold only values up
        /// to 2,147,483,647.
        /// </summary>
        [OperationContract(Name="get_TableOwnerRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TableOwnerRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The return type widens to long along with the ids, so owner references beyond int range
        /// can be returned.
        /// </summary>
        [OperationContract(Name="get_TableOwnerRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TableOwnerRef_Long(long nOid, long nParentId, long nServerId);
	}
}
