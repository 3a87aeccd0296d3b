using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// DipFluxMaterialParameters service interface.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipFluxMaterialParameters")]
	public interface IDipFluxMaterialParameters : IChannelPing
	{
		// need to make a distiction between Reload and the actual operation name so we have Reload_Long as operation name
		/// <summary>
		/// Re-Loads the business object stored in the backend.
		/// </summary>
		/// <param name="nOid">The OID of the object needed to reload it from the database.</param>
		/// <param name="nParentId">The Parent ID of the object.</param>
		/// <param name="nServerId">The Server ID of the object.</param>
		/// <returns>The contracted, partially initialized object.</returns>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters Reload(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Re-Loads the business object stored in the backend.
		/// </summary>
		/// <param name="nOid">The OID of the object needed to reload it from the database.</param>
		/// <param name="nParentId">The Parent ID of the object.</param>
		/// <param name="nServerId">The Server ID of the object.</param>
		/// <returns>The contracted, partially initialized object.</returns>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Re associates an existing <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters"/> with a new parent.
        /// </summary>
        /// <param name="nOid">The OID of the object needed to associate it form the database.</param>
        /// <param name="nParentId">The Parent ID of the object.</param>
        /// <param name="nServerId">The Server ID of the object.</param>
        /// <param name="aid">Contains information about the new Parent and the Reference type.</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// Same re-parenting as AssociationChanged, but the new association is passed as a plain
        /// int instead of an AssociationId. There is no Name on the OperationContract, so WCF uses
        /// the method name "AssociationChanged_Int" as the wire operation name. Renaming this
        /// method changes the contract that existing clients call. WCF does not allow two
        /// operations with the same name in one contract, so this cannot become an overload of
        /// AssociationChanged. It is kept only for clients that still pass 32-bit IDs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Long-ID form of AssociationChanged_Int, and the one new callers should use. The IDs are
        /// long, but aid stays an int. Its wire name also comes from the method name
        /// "AssociationChanged_Int_Long", because no Name is given. Renaming it breaks clients
        /// built against this contract. Like the other operations here, a server-side failure is
        /// expected to reach the client as a SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		//-------------------- Create -----------------------------//

		/// <summary>
		/// Creates and returns an instance of the business class DipFluxMaterialParameters.
		/// </summary>
		/// <returns>An object of the type DipFluxMaterialParameters</returns>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters Create();

		/// <summary>
		/// Creates and returns an instance of the business class DipFluxMaterialParameters.
		/// </summary>
		/// <param name="dcInitializeData">Initial data.</param>
		/// <returns>An object of the type DipFluxMaterialParameters</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters dcInitializeData);
		//Properties

		/// <summary>
		/// Set the property CicatrizationTime.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Int32 value to set</param>
		[OperationContract(Name = "set_CicatrizationTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CicatrizationTime(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Set the property CicatrizationTime.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Int32 value to set</param>
		[OperationContract(Name = "set_CicatrizationTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CicatrizationTime_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Set the property CuringTime.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Int32 value to set</param>
		[OperationContract(Name = "set_CuringTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CuringTime(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Set the property CuringTime.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Int32 value to set</param>
		[OperationContract(Name = "set_CuringTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CuringTime_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Set the property DipMargin.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Double value to set</param>
		[OperationContract(Name = "set_DipMargin")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DipMargin(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set the property DipMargin.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Double value to set</param>
		[OperationContract(Name = "set_DipMargin_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DipMargin_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Set the property FluxLevelSensorEnabled.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The System.Boolean value to set</param>
		[OperationContract(Name = "set_FluxLevelSensorEnabled")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FluxLevelSensorEnabled(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// Set the property FluxLevelSensorEnabled.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The System.Boolean value to set</param>
		[OperationContract(Name = "set_FluxLevelSensorEnabled_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FluxLevelSensorEnabled_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// Set the property FluxLevelWarningLimit.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Double value to set</param>
		[OperationContract(Name = "set_FluxLevelWarningLimit")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FluxLevelWarningLimit(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set the property FluxLevelWarningLimit.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Double value to set</param>
		[OperationContract(Name = "set_FluxLevelWarningLimit_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FluxLevelWarningLimit_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Set the property FluxLevelEmptyLimit.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Double value to set</param>
		[OperationContract(Name = "set_FluxLevelEmptyLimit")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FluxLevelEmptyLimit(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set the property FluxLevelEmptyLimit.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Double value to set</param>
		[OperationContract(Name = "set_FluxLevelEmptyLimit_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FluxLevelEmptyLimit_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Set the property WarmUpCycleCountAfterRefill.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Int32 value to set</param>
		[OperationContract(Name = "set_WarmUpCycleCountAfterRefill")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_WarmUpCycleCountAfterRefill(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Set the property WarmUpCycleCountAfterRefill.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Int32 value to set</param>
		[OperationContract(Name = "set_WarmUpCycleCountAfterRefill_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_WarmUpCycleCountAfterRefill_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Set the property RefillVolume.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Double value to set</param>
		[OperationContract(Name = "set_RefillVolume")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RefillVolume(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Set the property RefillVolume.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">The Double value to set</param>
		[OperationContract(Name = "set_RefillVolume_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RefillVolume_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Get the property Int32 CicatrizationTimeSeconds.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		[OperationContract(Name = "get_CicatrizationTimeSeconds")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_CicatrizationTimeSeconds(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Get the property Int32 CicatrizationTimeSeconds.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		[OperationContract(Name = "get_CicatrizationTimeSeconds_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_CicatrizationTimeSeconds_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Set the property Int32 CicatrizationTimeSeconds.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">Int32 value to set</param>
		[OperationContract(Name = "set_CicatrizationTimeSeconds")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CicatrizationTimeSeconds(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Set the property Int32 CicatrizationTimeSeconds.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">Int32 value to set</param>
		[OperationContract(Name = "set_CicatrizationTimeSeconds_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CicatrizationTimeSeconds_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Get the property Int32 CuringTimeSeconds.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		[OperationContract(Name = "get_CuringTimeSeconds")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_CuringTimeSeconds(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Get the property Int32 CuringTimeSeconds.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		[OperationContract(Name = "get_CuringTimeSeconds_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_CuringTimeSeconds_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Set the property Int32 CuringTimeSeconds.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">Int32 value to set</param>
		[OperationContract(Name = "set_CuringTimeSeconds")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CuringTimeSeconds(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Set the property Int32 CuringTimeSeconds.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">Int32 value to set</param>
		[OperationContract(Name = "set_CuringTimeSeconds_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CuringTimeSeconds_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Get the property Int32 WarmUpCycleCount.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		[OperationContract(Name = "get_WarmUpCycleCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_WarmUpCycleCount(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Get the property Int32 WarmUpCycleCount.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		[OperationContract(Name = "get_WarmUpCycleCount_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_WarmUpCycleCount_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Set the property Int32 WarmUpCycleCount.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">Int32 value to set</param>
		[OperationContract(Name = "set_WarmUpCycleCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_WarmUpCycleCount(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Set the property Int32 WarmUpCycleCount.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">Int32 value to set</param>
		[OperationContract(Name = "set_WarmUpCycleCount_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_WarmUpCycleCount_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Get the property Int32 SqueegeeSpeed.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		[OperationContract(Name = "get_SqueegeeSpeed")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_SqueegeeSpeed(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Get the property Int32 SqueegeeSpeed.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		[OperationContract(Name = "get_SqueegeeSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_SqueegeeSpeed_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Set the property Int32 SqueegeeSpeed.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">Int32 value to set</param>
		[OperationContract(Name = "set_SqueegeeSpeed")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SqueegeeSpeed(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Set the property Int32 SqueegeeSpeed.
		/// To reload the object prior without using the Reload() method use the parameter nOid.
		/// </summary>
		/// <param name="nOid">reference to the object identifier (OID) of this instance in the database or cache</param>
		/// <param name="value">Int32 value to set</param>
		[OperationContract(Name = "set_SqueegeeSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SqueegeeSpeed_Long(long nOid, long nParentId, long nServerId, int value);
	}
}
