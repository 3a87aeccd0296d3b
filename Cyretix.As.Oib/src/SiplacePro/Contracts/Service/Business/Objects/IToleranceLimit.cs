/*
 * Declares a session-bound WCF service contract for one ToleranceLimit object. Reload,
 * AssociationChanged, Create and CreateWithInitialData follow the same int and long pattern as the
 * other business-object contracts, and calls that name an object use nOid, nParentId and
 * nServerId. The remaining operations write a symmetry flag and three double tolerances. Each
 * value has its own call, so a client changing several of them makes one round trip per value.
 */
using System;

using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// A sessionful binding is required, and the Namespace string must be identical on client and
	/// server.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IToleranceLimit")]  
	public interface IToleranceLimit : IChannelPing
	{
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ToleranceLimit Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ToleranceLimit Reload_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ToleranceLimit Create();

		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ToleranceLimit CreateWithInitialData(ToleranceLimit dcInitializeData);

		/// <summary>
		/// The flag is spelled IsSymetrical in the wire name as well, while SymmetricalTolerance
		/// below is spelled differently, so clients must use each name exactly as written.
		/// </summary>
		[OperationContract(Name="set_IsSymetrical")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsSymetrical(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name="set_IsSymetrical_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsSymetrical_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// Tolerances are doubles, and this contract sets no range on them, so negative values or
		/// NaN are passed to the server as sent.
		/// </summary>
		[OperationContract(Name="set_SymmetricalTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SymmetricalTolerance(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_SymmetricalTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SymmetricalTolerance_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Upper and lower tolerances have separate setters, and nothing in the contract requires
		/// the upper value to exceed the lower one.
		/// </summary>
		[OperationContract(Name="set_UpperTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UpperTolerance(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_UpperTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UpperTolerance_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Writes the lower tolerance through the obsolete int-identifier form.
		/// </summary>
		[OperationContract(Name="set_LowerTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_LowerTolerance(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Current form of the lower-tolerance setter.
		/// </summary>
		[OperationContract(Name="set_LowerTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LowerTolerance_Long(long nOid, long nParentId, long nServerId, double value);

	}
}
