/*
 * Declares the session-bound WCF contract for a scaled value that also carries tolerances. Besides
 * the reload, association and create operations, it exposes read-only operations that return lists
 * of suggested tolerances and minimum and maximum bounds. Each read comes as an obsolete Int32-ID
 * form and a _Long form with Int64 IDs, and each form has its own wire name. Every operation
 * declares SiplaceProInterfaceFault as its typed fault.
 */
#region Using Directives
using System;
using System.Collections.Generic;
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
	[System.ServiceModel.ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IScaledValueWithTolerances")]
	public interface IScaledValueWithTolerances : IChannelPing {
		
		#region IScaledValueWithTolerances Members

		/// <summary>
		/// Returns a ScaledValueWithTolerances rather than a ScaledValue, so this contract is a
		/// separate endpoint shape from IScaledValue even though the operation names match.
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID reload; the only way to address IDs above Int32.MaxValue.
		/// </summary>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);


		/// <summary>
		/// Obsolete with no message; the operation is still exposed on the wire.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// The wire name defaults to the method name because OperationContract sets no Name.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, int aid);

		/// <summary>
		/// Only the IDs widen; aid remains an int.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, int aid);


		/// <summary>
		/// The new modifier marks this as hiding a same-named inherited member and typing its
		/// result as ScaledValueWithTolerances.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances Create();

		/// <summary>
		/// The initial data travels as a serialized copy, so the returned object is a separate
		/// instance from the argument.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances dcInitializeData);


		/// <summary>
		/// List&lt;double&gt; results are serialized as a sequence of doubles; a proxy generated
		/// with default settings may expose them as double[] instead of a List.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<System.Double> get_ToleranceSuggestionsNi(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form; returns the same list type as the Int32 form.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<System.Double> get_ToleranceSuggestionsNi_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// The Ni and plain operations are separate wire operations with identical signatures, so
		/// clients must pick one explicitly.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestions")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<System.Double> get_ToleranceSuggestions(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the plain suggestions read.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestions_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<System.Double> get_ToleranceSuggestions_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

		
		/// <summary>
		/// The upper, lower and general suggestion lists each take a round trip of their own; a
		/// caller that needs all three makes three calls.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsUpperNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<System.Double> get_ToleranceSuggestionsUpperNi(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the upper Ni suggestions read.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsUpperNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<System.Double> get_ToleranceSuggestionsUpperNi_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// Upper suggestions, plain variant.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsUpper")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<System.Double> get_ToleranceSuggestionsUpper(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the plain upper suggestions read.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsUpper_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<System.Double> get_ToleranceSuggestionsUpper_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// Lower suggestions, Ni variant.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsLowerNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<System.Double> get_ToleranceSuggestionsLowerNi(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the lower Ni suggestions read.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsLowerNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<System.Double> get_ToleranceSuggestionsLowerNi_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// Lower suggestions, plain variant.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsLower")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<System.Double> get_ToleranceSuggestionsLower(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the plain lower suggestions read.
		/// </summary>
		[OperationContract(Name = "get_ToleranceSuggestionsLower_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<System.Double> get_ToleranceSuggestionsLower_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

		
		/// <summary>
		/// Each bound is a single double with its own operation, so the symmetrical maximum and
		/// minimum need two requests.
		/// </summary>
		[OperationContract(Name = "get_MaximumSymmetricalTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_MaximumSymmetricalTolerance(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the maximum symmetrical tolerance read.
		/// </summary>
		[OperationContract(Name = "get_MaximumSymmetricalTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_MaximumSymmetricalTolerance_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// Minimum symmetrical tolerance, Int32-ID form.
		/// </summary>
		[OperationContract(Name = "get_MinimumSymmetricalTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_MinimumSymmetricalTolerance(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the minimum symmetrical tolerance read.
		/// </summary>
		[OperationContract(Name = "get_MinimumSymmetricalTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_MinimumSymmetricalTolerance_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// Upper maximum; its pairing with the lower bounds follows the same Max/Min and
		/// Upper/Lower naming used throughout.
		/// </summary>
		[OperationContract(Name = "get_MaximumUpperTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_MaximumUpperTolerance(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the maximum upper tolerance read.
		/// </summary>
		[OperationContract(Name = "get_MaximumUpperTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_MaximumUpperTolerance_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);


		/// <summary>
		/// Minimum upper tolerance, Int32-ID form.
		/// </summary>
		[OperationContract(Name = "get_MinimumUpperTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_MinimumUpperTolerance(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the minimum upper tolerance read.
		/// </summary>
		[OperationContract(Name = "get_MinimumUpperTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_MinimumUpperTolerance_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// Maximum lower tolerance, Int32-ID form.
		/// </summary>
		[OperationContract(Name = "get_MaximumLowerTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_MaximumLowerTolerance(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the maximum lower tolerance read.
		/// </summary>
		[OperationContract(Name = "get_MaximumLowerTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_MaximumLowerTolerance_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		/// <summary>
		/// Minimum lower tolerance, Int32-ID form.
		/// </summary>
		[OperationContract(Name = "get_MinimumLowerTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_MinimumLowerTolerance(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the minimum lower tolerance read.
		/// </summary>
		[OperationContract(Name = "get_MinimumLowerTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_MinimumLowerTolerance_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		#endregion
	}
}
