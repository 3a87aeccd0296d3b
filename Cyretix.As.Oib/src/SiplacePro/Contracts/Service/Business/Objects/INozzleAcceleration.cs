/*
 * Declares the WCF service contract for a nozzle-acceleration object with six reduced-acceleration
 * values: X, Y, Z up, Z down, DPD and Star. CreateInitialized can set all six in one call, and
 * after that each value has its own setter, addressed by the nOid, nParentId, nServerId id triple.
 * Reading is done only through three suggested-value getters, which return strings. Every setter
 * and getter, plus Reload, has an Obsolete int-id form and a long-id form.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required means WCF fails at channel or host creation if the binding cannot carry
	/// a session.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleAcceleration")]
	public interface INozzleAcceleration : IChannelPing
	{
		/// <summary>
		/// All six values are nullable double here, so a caller may leave any of them unset. The
		/// setters below only take a plain double.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleAcceleration CreateInitialized(double? dReducedXAccel, double? dReducedZAccelUp, double? dReducedZAccelDown, double? dReducedDPDAccel, double? dReducedStarAccel, double? dReducedYAccel);

		/// <summary>
		/// Returns a fresh NozzleAcceleration for the id triple. The Obsolete warning steers
		/// callers to Reload_Long, which takes the same triple as long values.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleAcceleration Reload(int nOid, int nParentId, int nServerId);

		//Overload
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleAcceleration Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Three notification forms exist: AssociationId with int ids, plain int with int ids, and
		/// plain int with long ids, which is the only form not marked Obsolete.
		/// </summary>
		[OperationContract]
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

        /// <summary>
        /// Create takes nothing. CreateWithInitialData takes a prepared NozzleAcceleration and
        /// returns the created object.
        /// </summary>
        [OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleAcceleration Create();
		
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleAcceleration CreateWithInitialData(NozzleAcceleration dcInitializeData);

		#region Property Setter Methods for INozzleAcceleration

		/// <summary>
		/// The value is a non-nullable double, so these setters can change a value but cannot
		/// return it to the unset state that CreateInitialized allows.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReducedXAccel(int nOid, int nParentId, int nServerId, double value);

		//Overload
		[OperationContract(Name = "set_ReducedXAccel_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReducedXAccel_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Z has separate up and down values, each with its own setter pair. Setting one leaves the
		/// other as it was.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReducedZAccelUp(int nOid, int nParentId, int nServerId, double value);

		//Overload
		[OperationContract(Name = "set_ReducedZAccelUp_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReducedZAccelUp_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReducedZAccelDown(int nOid, int nParentId, int nServerId, double value);

		//Overload
		[OperationContract(Name = "set_ReducedZAccelDown_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReducedZAccelDown_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReducedDPDAccel(int nOid, int nParentId, int nServerId, double value);

		//Overload
		[OperationContract(Name = "set_ReducedDPDAccel_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReducedDPDAccel_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReducedStarAccel(int nOid, int nParentId, int nServerId, double value);

		//Overload
		[OperationContract(Name = "set_ReducedStarAccel_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReducedStarAccel_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Only the ids widen in the _Long form; the value stays a double.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReducedYAccel(int nOid, int nParentId, int nServerId, double value);

		//Overload
		[OperationContract(Name = "set_ReducedYAccel_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReducedYAccel_Long(long nOid, long nParentId, long nServerId, double value);
		#endregion Property Setter Methods for INozzleAcceleration

        #region Property Getter Methods for INozzleAcceleration

        /// <summary>
        /// Returns a string rather than a double, so callers must parse it before comparing it with
        /// the value given to set_ReducedXAccel.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_SuggestedReducedXAccel(int nOid, int nParentId, int nServerId);

        //Overload
        [OperationContract(Name = "get_SuggestedReducedXAccel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_SuggestedReducedXAccel_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Only X, Y and DPD have suggested-value getters. The Z up, Z down and Star values have
        /// setters but no matching getter in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_SuggestedReducedYAccel(int nOid, int nParentId, int nServerId);

        //Overload
        [OperationContract(Name = "get_SuggestedReducedYAccel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_SuggestedReducedYAccel_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Follows the same pattern as the other two getters: an Obsolete int-id form returning a
        /// string, and a _Long form whose Name pins the wire operation name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_SuggestedReducedDPDAccel(int nOid, int nParentId, int nServerId);

        //Overload
        [OperationContract(Name = "get_SuggestedReducedDPDAccel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_SuggestedReducedDPDAccel_Long(long nOid, long nParentId, long nServerId);

        #endregion Property Getter Methods for INozzleAcceleration
    }
}
