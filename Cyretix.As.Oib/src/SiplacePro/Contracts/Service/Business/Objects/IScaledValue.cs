/*
 * Declares the WCF service contract through which a client reads and changes one scaled value on
 * the server, each call naming its target by an OID, a parent ID and a server ID. Most operations
 * come in pairs: an obsolete form with Int32 IDs and a _Long form with Int64 IDs, each with its
 * own wire name so both can live in one contract. SessionMode.Required means the contract only
 * opens over a binding that supports sessions. Every operation declares SiplaceProInterfaceFault,
 * so clients can catch those faults as typed faults.
 */
#region Using Directives
using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
	/// <summary>
	/// Service contract interface for this object.
	/// Generated code do not remove above Attributes "System.ServiceModel.ServiceContractAttribute"
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IScaledValue")]
	public interface IScaledValue : IChannelPing {

		#region IScaledValue Members

		/// <summary>
		/// Returns the data contract for the object named by the three IDs. The Name value matters
		/// on the wire: the default action is built from the contract namespace, the interface name
		/// and this Name, so renaming it breaks existing clients even if the C# method name stays
		/// the same.
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Same lookup with Int64 IDs. An OID of 3,000,000,000 is above Int32.MaxValue
		/// (2,147,483,647), so it can only be reached through this form.
		/// </summary>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);


		/// <summary>
		/// Obsolete carries no message here, so callers get only a generic compiler warning; the
		/// attribute does not stop WCF from exposing the operation.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// An empty OperationContract makes the wire name default to the method name,
		/// AssociationChanged_Int, which stays distinct from AssociationChanged; the association
		/// arrives as a plain int rather than an AssociationId.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, int aid);

		/// <summary>
		/// Only the three IDs widen to Int64 here; aid stays Int32.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, int aid);


		/// <summary>
		/// Takes no IDs. The new modifier marks this as hiding a same-named inherited member, so
		/// calls through this interface are typed to return ScaledValue.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue Create();

		/// <summary>
		/// dcInitializeData reaches the server as a serialized copy, so changes the caller makes to
		/// its instance after the call are not seen by the server.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue dcInitializeData);


		/// <summary>
		/// The value is passed as an int, and the _Int suffix is part of the wire name, so the
		/// Int64-ID variant needs the further _Long suffix to stay unique.
		/// </summary>
		[OperationContract(Name = "set_Unit_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Unit_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, int value);

		/// <summary>
		/// Int64-ID form of the unit setter; the value itself is still an int.
		/// </summary>
		[OperationContract(Name = "set_Unit_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Unit_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, int value);
		

		/// <summary>
		/// Sets the scaling factor type from an int, following the same naming pattern as the unit
		/// setter.
		/// </summary>
		[OperationContract(Name = "set_ScalingFactorType_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ScalingFactorType_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, int value);

		/// <summary>
		/// Int64-ID form of the scaling factor type setter.
		/// </summary>
		[OperationContract(Name = "set_ScalingFactorType_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ScalingFactorType_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, int value);

				
		/// <summary>
		/// Returns the value as a double for the object named by the three Int32 IDs.
		/// </summary>
		[OperationContract(Name = "get_Value")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_Value(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the value read.
		/// </summary>
		[OperationContract(Name = "get_Value_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_Value_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// The raw factor and its exponent are separate operations, so reading both costs two round
		/// trips over the session.
		/// </summary>
		[OperationContract(Name = "get_RawScalingFactor")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_RawScalingFactor(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the raw factor read.
		/// </summary>
		[OperationContract(Name = "get_RawScalingFactor_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_RawScalingFactor_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

		
		/// <summary>
		/// The exponent comes back as Int32 in both forms; only the ID parameters differ.
		/// </summary>
		[OperationContract(Name = "get_RawScalingFactorExponent")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Int32 get_RawScalingFactorExponent(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the exponent read.
		/// </summary>
		[OperationContract(Name = "get_RawScalingFactorExponent_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Int32 get_RawScalingFactorExponent_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);


		/// <summary>
		/// Writes a double; unlike get_Value there is no matching setter named set_Value in this
		/// contract.
		/// </summary>
		[OperationContract(Name = "set_DisplayValue")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DisplayValue(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);

		/// <summary>
		/// Int64-ID form of the display value setter.
		/// </summary>
		[OperationContract(Name = "set_DisplayValue_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DisplayValue_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);
		

		#endregion
	}
}
