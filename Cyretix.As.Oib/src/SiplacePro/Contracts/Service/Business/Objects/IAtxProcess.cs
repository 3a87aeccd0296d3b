/*
 * Declares the WCF service contract for AtxProcess objects: reloading and creating them, reporting
 * association changes, and writing single properties one call at a time. Each property setter
 * addresses the object by its OID, parent id and server id and carries one new value. The first
 * three setters take an integer, and the pressure and Advanced Fwd and Rwd values take a double.
 * The setters return nothing, so a client that needs the object's state afterwards must call
 * Reload_Long. Only long-id forms of the setters exist.
 */
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The Namespace string becomes the XML namespace of the contract's messages and metadata, so
	/// changing it breaks clients built against the current value.
	/// </summary>
	[ServiceContract(
	  SessionMode = SessionMode.Required, 
	  Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAtxProcess")]
	[SuppressMessage("Microsoft.Design", "CA1040: AvoidEmptyInterfaces", Justification = "By design: Easier to regenerate the interface each time whenever there is a change in the contract")]
	public interface IAtxProcess: IChannelPing
	{
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AtxProcess Reload(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AtxProcess Reload_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This overload is marked obsolete with no message, so callers get only a generic compiler
		/// warning; the call still compiles and runs.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		/// <summary>
		/// Without a Name setting, the wire name of this operation and the next one is the method
		/// name itself, so renaming either method changes the contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AtxProcess Create();
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AtxProcess CreateWithInitialData(AtxProcess dcInitializeData);
		/// <summary>
		/// Setters are request-reply, not one-way, so the caller waits for the reply, and a
		/// SiplaceProInterfaceFault raised by the service reaches it as a FaultException.
		/// </summary>
		[OperationContract(Name = "set_PrintDeposits_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PrintDeposits_Long(long nOid, long nParentId, long nServerId, int value);
		[OperationContract(Name = "set_FrontSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FrontSpeed_Long(long nOid, long nParentId, long nServerId, int value);
		[OperationContract(Name = "set_RearSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RearSpeed_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// From here on the value is a double, so fractional pressures and speeds go through
		/// without rounding, unlike the three int setters above.
		/// </summary>
		[OperationContract(Name = "set_Pressure_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Pressure_Long(long nOid, long nParentId, long nServerId, double value);
		[OperationContract(Name = "set_AdvancedFwdStartSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedFwdStartSpeed_Long(long nOid, long nParentId, long nServerId, double value);
		[OperationContract(Name = "set_AdvancedFwdEndSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedFwdEndSpeed_Long(long nOid, long nParentId, long nServerId, double value);
		[OperationContract(Name = "set_AdvancedFwdStartPressure_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedFwdStartPressure_Long(long nOid, long nParentId, long nServerId, double value);
		[OperationContract(Name = "set_AdvancedFwdEndPressure_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedFwdEndPressure_Long(long nOid, long nParentId, long nServerId, double value);
		[OperationContract(Name = "set_AdvancedRwdStartSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedRwdStartSpeed_Long(long nOid, long nParentId, long nServerId, double value);
		[OperationContract(Name = "set_AdvancedRwdEndSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedRwdEndSpeed_Long(long nOid, long nParentId, long nServerId, double value);
		[OperationContract(Name = "set_AdvancedRwdStartPressure_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedRwdStartPressure_Long(long nOid, long nParentId, long nServerId, double value);
		[OperationContract(Name = "set_AdvancedRwdEndPressure_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedRwdEndPressure_Long(long nOid, long nParentId, long nServerId, double value);
	}
}
