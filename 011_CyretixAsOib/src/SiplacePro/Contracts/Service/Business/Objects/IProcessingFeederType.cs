/*
 * Exposes a session-bound WCF contract for processing feeder types. A client loads a
 * ProcessingFeederType by path name or numeric object id, then passes that id back as nOid to read
 * or write its size, hole-to-hole offset and zero-point offset, and to query pin fitting and
 * resource identity. Every operation declares SiplaceProInterfaceFault, so service-side failures
 * arrive as typed faults. Because SessionMode is Required, only session-capable bindings can carry
 * it.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessingFeederType", SessionMode = SessionMode.Required)]
	public interface IProcessingFeederType
	{
		/// <summary>
		/// Load and LoadNi are overloaded in C#, so each overload gets an explicit operation Name,
		/// since WCF rejects two operations with the same name in one contract.
		/// </summary>
		[OperationContract(Name = "Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
	    ProcessingFeederType Load(
			string strPathName);

		/// <summary>
		/// Differs from Load only by the ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[OperationContract(Name = "LoadNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		ProcessingFeederType LoadNi(
			string strPathName);

		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessingFeederType Load(
			int nOid);

		[OperationContract(Name = "LoadFromIdNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		ProcessingFeederType LoadNi(
			int nOid);

		/// <summary>
		/// The out values travel back in the reply message as the X, Y and Z components for the
		/// object given by nOid.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetSize(
			int nOid,
			out double pdX,
			out double pdY,
			out double pdZ);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetSize(
			int nOid,
			double dX,
			double dY,
			double dZ);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffsetHole1Hole2(
			int nOid,
			out double pdX,
			out double pdY);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetOffsetHole1Hole2(
			int nOid,
			double dX,
			double dY);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffsetZeroPoint(
			int nOid,
			out double pdX,
			out double pdY,
			out double pdZ);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetOffsetZeroPoint(
			int nOid,
			double dX,
			double dY,
			double dZ);

		/// <summary>
		/// Marked obsolete; FitPinToHole_Int takes the same inputs and reports the hole as an int
		/// instead of a FeederHoleNumber.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool FitPinToHole(
			int nOid,
			double dDistLeft,
			double dDistRight,
			out FeederHoleNumber pnHole);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        bool FitPinToHole_Int(
            int nOid,
            double dDistLeft,
            double dDistRight,
            out int pnHole);
        
		[OperationContract(Name = "get_IsCustomObject")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsCustomObject(
			int nOid);

		/// <summary>
		/// Marked obsolete in the get_BaseResourceObjectId form below, which returns a ResourceIDs
		/// instead of this int.
		/// </summary>
		[OperationContract(Name = "get_BaseResourceObjectId_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BaseResourceObjectId_Int(
            int nOid);

		[OperationContract(Name = "get_BaseResourceObjectId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ResourceIDs get_BaseResourceObjectId(
			int nOid);
    }
}
