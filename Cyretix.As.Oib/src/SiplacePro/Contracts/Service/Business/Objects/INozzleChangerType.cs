/*
 * WCF service contract for loading nozzle changer type objects and querying their geometry and
 * tray/pocket layout, with faults reported as the declared fault type. Objects can be loaded by
 * path name, by single ID, or in bulk through LoadMultiple. The query operations return their
 * results through out parameters, which WCF carries back in the reply message. Most operations
 * come in two forms: an int-OID form marked Obsolete, and a long-OID form whose method name ends
 * in _Long.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System;

// Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleChangerType
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF reject any endpoint whose binding cannot keep a session, so a
	/// host exposing this contract over a sessionless binding fails when it opens.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleChangerType")]
	public interface INozzleChangerType : IChannelPing
	{
		/// <summary>
		/// The explicit Name values keep each wire operation name unique. WCF does not allow two
		/// operations with the same name, so the C# overloads Load(string), Load(int) and Load_Long
		/// each need their own, for example "Load" versus "LoadFromId".
		/// </summary>
		[OperationContract(Name="Load"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleChangerType Load(string strPathName);

		[OperationContract(Name="LoadNi"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleChangerType LoadNi(string strPathName);

		/// <summary>
		/// Obsolete only gives compile-time warnings at call sites. The operation stays in the
		/// contract, so existing clients that call "LoadFromId" still reach it.
		/// </summary>
		[OperationContract(Name="LoadFromId"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleChangerType Load(int nOid);

		[OperationContract(Name="LoadFromId_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleChangerType Load_Long(long nOid);

		[OperationContract(Name="LoadFromIdNi"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleChangerType LoadNi(int nOid);

		[OperationContract(Name="LoadFromIdNi_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleChangerType LoadNi_Long(long nOid);

		/// <summary>
		/// No explicit Name is given, so the method name is the operation name. The reply is a
		/// dictionary keyed by long.
		/// </summary>
		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<long, NozzleChangerType> LoadMultiple(List<long> idsOfObjects);

		/// <summary>
		/// The X and Y values come back only through the out parameters. Callers of the generated
		/// proxy get them the same way or as reply fields, depending on how the proxy was
		/// generated.
		/// </summary>
		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GetSize(int nOid, out double pdX, out double pdY);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetSize_Long(long nOid, out double pdX, out double pdY);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GetTrayAndPocketCount(int nOid, out int plTrayCount, out int plPocketCount);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetTrayAndPocketCount_Long(long nOid, out int plTrayCount, out int plPocketCount);

		/// <summary>
		/// The long form changes the OID and both optional selectors to long, but the tray and
		/// pocket indices it returns stay int.
		/// </summary>
		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GetTrayAndPocketIndex(int nOid, int? pNozzleMagazine, int? pReceptacleNC, out int plTrayIndex, out int plPocketIndex);

		/// <summary>
		/// The magazine and receptacle selectors are nullable, so callers may leave either one
		/// unset.
		/// </summary>
		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetTrayAndPocketIndex_Long(long nOid, long? pNozzleMagazine, long? pReceptacleNC, out int plTrayIndex, out int plPocketIndex);

		/// <summary>
		/// This is the reverse of GetTrayAndPocketIndex: given int tray and pocket indices, it
		/// returns the magazine and receptacle objects as out parameters.
		/// </summary>
		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GetTrayAndPocket(int nOid, int lTrayIndex, int lPocketIndex, out NozzleMagazine ppNozzleMagazine, out ReceptacleNC ppReceptacleNC);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetTrayAndPocket_Long(long nOid, int lTrayIndex, int lPocketIndex, out NozzleMagazine ppNozzleMagazine, out ReceptacleNC ppReceptacleNC);
	}
}
