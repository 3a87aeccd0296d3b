using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	#region Service interface

	/// <summary>
	/// Clients need a session-capable binding, because SessionMode.Required makes WCF reject
	/// bindings without sessions when the service opens. The Namespace string and every operation
	/// Name below are part of the wire contract, so changing any of them breaks deployed clients.
	/// WCF requires unique operation names within one contract, including the operations inherited
	/// from IChannelPing. That is why each 32-bit and 64-bit pair gets a distinct Name, usually
	/// with a "_Long" suffix, instead of relying on C# overloading. The Obsolete attributes only
	/// produce compile-time warnings for .NET callers; those operations stay fully exposed on the
	/// wire until they are removed from this interface.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required,
		Namespace  = "http://www.placement-systems.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipHandlingInfo")]
	public interface IDipHandlingInfo : IChannelPing
	{
		#region Service methods

		#region Getter and Setter methods for public properties.

		/// <summary>
		///   Getter method for the public property InspectAfterDipping on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		///
		/// <returns>
		///   Returns the value of type Boolean for the public property InspectAfterDipping.
		/// </returns>
		[OperationContract(Name = "get_InspectAfterDipping")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_InspectAfterDipping(Int32 nOid, Int32 nParentId, Int32 nServerId);

		/// <summary>
		///   Getter method for the public property InspectAfterDipping on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		///
		/// <returns>
		///   Returns the value of type Boolean for the public property InspectAfterDipping.
		/// </returns>
		[OperationContract(Name = "get_InspectAfterDipping_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_InspectAfterDipping_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

		/// <summary>
		///   Setter method for the public property InspectAfterDipping on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		/// <param name="value">The new value to be set for the public property InspectAfterDipping.</param>
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[OperationContract(Name = "set_InspectAfterDipping")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InspectAfterDipping(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

		/// <summary>
		///   Setter method for the public property InspectAfterDipping on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		/// <param name="value">The new value to be set for the public property InspectAfterDipping.</param>
		[OperationContract(Name = "set_InspectAfterDipping_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InspectAfterDipping_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

		#endregion

		#region Other methods

		/// <summary>
		///   Service method for DipHandlingInfo.CreateInitialized(Nullable&lt;DippingMode&gt;, Nullable&lt;int&gt;, Nullable&lt;bool&gt;).
		///   Creates an initialized data contract that can be used for creating a mgmt object of type DipHandlingInfo.
		/// </summary>
		///
		/// <param name="objMode">Object of type Nullable&lt;DippingMode&gt; for the service method parameter Mode</param>
		/// <param name="nDwellTime">Object of type Nullable&lt;Int32&gt; for the service method parameter DwellTime</param>
		/// <param name="bInspectAfterDipping">Object of type Nullable&lt;Boolean&gt; for the service method parameter InspectAfterDipping</param>
		///
		/// <returns>
		///   Returns the data contract with the union of all properties.
		/// </returns>
	    [Obsolete]
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipHandlingInfo CreateInitialized(DippingMode? objMode, Int32? nDwellTime, Boolean? bInspectAfterDipping);

		/// <summary>
		///   Service method for DipHandlingInfo.Reload().
		///   Reload the data from DipHandlingInfo management object.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		///
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipHandlingInfo Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

		/// <summary>
		///   Service method for DipHandlingInfo.Reload().
		///   Reload the data from DipHandlingInfo management object.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
		/// <param name="nServerId">ServerId of the management object</param>
		///
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipHandlingInfo Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

		/// <summary>
		///   Service method for DipHandlingInfo.AssociationChanged(Int32, Int32, Int32, AssociationId).
		///   Informs the mgmt object about an association change.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
		/// <param name="aid">Object of type AssociationId for the service method parameter AssociationId</param>
		///
	    [Obsolete]
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

	    /// <summary>
	    ///   Service method for DipHandlingInfo.AssociationChanged(Int32, Int32, Int32, Int32).
	    ///   Informs the mgmt object about an association change.
	    /// </summary>
	    ///
	    /// <param name="nOid">ObjectId of the management object</param>
	    /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
	    /// <param name="aid">Value of type Int32 for the service method parameter AssociationId</param>
	    ///
	    [OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
	    void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

	    /// <summary>
	    /// This is the 64-bit counterpart of AssociationChanged_Int. With no Name set, WCF uses the
	    /// method name as the operation name, so renaming the method changes the wire contract.
	    /// Only the three object identifiers are widened to Int64; the association id stays Int32,
	    /// the same as in AssociationChanged_Int. Callers moving from the 32-bit variant therefore
	    /// change only the identifier types.
	    /// </summary>
	    [OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
	    void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);


		/// <summary>
		/// Service method for DipHandlingInfo.Create()
		/// Creates a management object
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipHandlingInfo Create();

		/// <summary>
		/// Service method for DipHandlingInfo.Create()
		/// Creates a management object this called provides management object data and typically used for create
		/// </summary>
		///
		/// <param name="dcInitializeData">
		/// data used to intializes the object, not all or the complete data know by mgmtobjects is provided
		/// </param>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipHandlingInfo CreateWithInitialData(DipHandlingInfo dcInitializeData);
		#endregion

		#endregion
		#region Getter and Setter methods for public properties.

		/// <summary>
		///   Setter method for the public property DwellTime on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
		/// <param name="value">The new value to be set for the public property DwellTime.</param>
		[OperationContract(Name = "set_DwellTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DwellTime(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

		/// <summary>
		///   Setter method for the public property DwellTime on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
		/// <param name="value">The new value to be set for the public property DwellTime.</param>
		[OperationContract(Name = "set_DwellTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DwellTime_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

		/// <summary>
		///   Setter method for the public property FluxThickness on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		/// <param name="value">The new value to be set for the public property FluxThickness.</param>
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[OperationContract(Name = "set_FluxThickness")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FluxThickness(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

		/// <summary>
		///   Setter method for the public property FluxThickness on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
		/// <param name="value">The new value to be set for the public property FluxThickness.</param>
		[OperationContract(Name = "set_FluxThickness_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FluxThickness_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

		/// <summary>
		///   Getter method for the public property AssignedFluxMaterialNi on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		///
		/// <returns>
		///   Returns the value of type ProcessMaterial for the public property AssignedFluxMaterialNi.
		/// </returns>
		[OperationContract(Name = "get_AssignedFluxMaterialNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial get_AssignedFluxMaterialNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

		/// <summary>
		///   Getter method for the public property AssignedFluxMaterial on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		///
		/// <returns>
		///   Returns the value of type ProcessMaterial for the public property AssignedFluxMaterial.
		/// </returns>
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[OperationContract(Name = "get_AssignedFluxMaterial")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial get_AssignedFluxMaterial(Int32 nOid, Int32 nParentId, Int32 nServerId);

		/// <summary>
		///   Setter method for the public property AssignedFluxMaterial on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
    /// <param name="value">The new value to be set for the public property AssignedFluxMaterial.</param>
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[OperationContract(Name = "set_AssignedFluxMaterial")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AssignedFluxMaterial(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? value);
        
		/// <summary>
		///   Setter method for the public property AssignedFluxMaterialRef on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		/// <param name="nCouplerOid">
		///   The coupler OID of the associated object. Must be null for 1-to-1 relationship.
		/// </param>
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[OperationContract(Name = "set_AssignedFluxMaterialRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AssignedFluxMaterialRef(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? nCouplerOid);
        
		
        /// <summary>
		///   Getter method for the public property AssignedFluxMaterialRef on the service.
		/// </summary>
		///
		/// <param name="nOid">ObjectId of the management object</param>
		/// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
		///
		/// <returns>
		///   Returns the value of type Int32 for the public property AssignedFluxMaterialRef.
		/// </returns>
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[OperationContract(Name = "get_AssignedFluxMaterialRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_AssignedFluxMaterialRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// This is the 64-bit form of get_AssignedFluxMaterialNi. The return type stays
        /// ProcessMaterial, so only the identifier parameters differ from the Obsolete 32-bit
        /// operation. Its explicit Name has to stay different from get_AssignedFluxMaterial_Long,
        /// because the two operations take identical parameter lists.
        /// </summary>
        [OperationContract(Name = "get_AssignedFluxMaterialNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial get_AssignedFluxMaterialNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
        /// <summary>
        /// This is the 64-bit form of get_AssignedFluxMaterial. It has the same parameter types as
        /// get_AssignedFluxMaterialNi_Long, so in WCF the two are told apart only by their
        /// operation Names.
        /// </summary>
        [OperationContract(Name = "get_AssignedFluxMaterial_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial get_AssignedFluxMaterial_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
        /// <summary>
        /// Unlike the 32-bit set_AssignedFluxMaterial, which takes Int32?, the value here is
        /// widened to Int64?. The value is nullable in both variants, so clients can send null as
        /// well as a numeric value.
        /// </summary>
        [OperationContract(Name = "set_AssignedFluxMaterial_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AssignedFluxMaterial_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? value);

        /// <summary>
        /// The coupler OID is widened from Int32? to Int64?. As with set_AssignedFluxMaterialRef,
        /// it must be null for a 1-to-1 relationship.
        /// </summary>
        [OperationContract(Name = "set_AssignedFluxMaterialRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AssignedFluxMaterialRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? nCouplerOid);
		
        /// <summary>
        /// This returns Int64, whereas the 32-bit get_AssignedFluxMaterialRef returns Int32. A
        /// client moving to this operation must store the result in a 64-bit field, since a
        /// returned value above Int32.MaxValue, 2147483647, does not fit the old type.
        /// </summary>
        [OperationContract(Name = "get_AssignedFluxMaterialRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int64 get_AssignedFluxMaterialRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);


        /// <summary>
        ///   Setter method for the public property CustomDippingCreepDistanceSettings on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property CustomDippingCreepDistanceSettings.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_CustomDippingCreepDistanceSettings")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomDippingCreepDistanceSettings(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        ///   Setter method for the public property CustomDippingCreepDistanceSettings on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property CustomDippingCreepDistanceSettings.</param>
        [OperationContract(Name = "set_CustomDippingCreepDistanceSettings_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomDippingCreepDistanceSettings_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);
        #region Setter methods for public propertie CreepDistanceZ

        /// <summary>
        ///   Setter method for the public property CreepDistanceZ on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property CreepDistanceZ.</param>
        [OperationContract(Name = "set_CreepDistanceZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CreepDistanceZ(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        ///   Setter method for the public property CreepDistanceZ on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property CreepDistanceZ.</param>
        [OperationContract(Name = "set_CreepDistanceZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CreepDistanceZ_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);
        #endregion


        #region Setter methods for public propertie DippingForceSetting

        /// <summary>
        ///   Setter method for the public property DippingForceSetting on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property DippingForceSetting.</param>
        [OperationContract(Name = "set_DippingForceSetting_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DippingForceSetting_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <summary>
        ///   Setter method for the public property DippingForceSetting on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property DippingForceSetting.</param>
        [OperationContract(Name = "set_DippingForceSetting_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DippingForceSetting_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);
        #endregion

        #region Setter methods for public property MinimumComponentDistance

        /// <summary>
        ///   Setter method for the public property MinimumComponentDistance on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property MinimumComponentDistance.</param>
        [OperationContract(Name = "set_MinimumComponentDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MinimumComponentDistance(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>
        ///   Setter method for the public property MinimumComponentDistance on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property MinimumComponentDistance.</param>
        [OperationContract(Name = "set_MinimumComponentDistance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MinimumComponentDistance_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);
        #endregion

        #region Setter methods for public property MinimumComponentDistanceEnabled

        /// <summary>
        ///   Setter method for the public property MinimumComponentDistanceEnabled on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property MinimumComponentDistanceEnabled.</param>
        [OperationContract(Name = "set_MinimumComponentDistanceEnabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MinimumComponentDistanceEnabled(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        ///   Setter method for the public property MinimumComponentDistanceEnabled on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property MinimumComponentDistanceEnabled.</param>
        [OperationContract(Name = "set_MinimumComponentDistanceEnabled_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MinimumComponentDistanceEnabled_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);
        #endregion
        #region Setter methods for public property DippingActive

        /// <summary>
        ///   Setter method for the public property DippingActive on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property DippingActive.</param>
        [OperationContract(Name = "set_DippingActive")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DippingActive(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        ///   Setter method for the public property DippingActive on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
        /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property DippingActive.</param>
        [OperationContract(Name = "set_DippingActive_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DippingActive_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);
        #endregion
        #region Getter&Setter methods for public propertie UseLowForce

        /// <summary>
        ///   Getter method for the public property UseLowForce on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        ///
        /// <returns>
        ///   Returns the value of type Boolean for the public property UseLowForce.
        /// </returns>
        [OperationContract(Name = "get_UseLowForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_UseLowForce(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        ///   Setter method for the public property UseLowForce on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property UseLowForce.</param>
        [OperationContract(Name = "set_UseLowForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseLowForce(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        ///   Getter method for the public property UseLowForce on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
		/// <param name="nServerId">ServerId of the management object</param>
        ///
        /// <returns>
        ///   Returns the value of type Boolean for the public property UseLowForce.
        /// </returns>
        [OperationContract(Name = "get_UseLowForce_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseLowForce_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        ///   Setter method for the public property UseLowForce on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
		/// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property UseLowForce.</param>
        [OperationContract(Name = "set_UseLowForce_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseLowForce_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);
        #endregion
        #region Getter&Setter methods for public propertie Force

        /// <summary>
        ///   Setter method for the public property Force on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property Force.</param>
        [OperationContract(Name = "set_Force")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Force(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);

        /// <summary>
        ///   Setter method for the public property Force on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
		/// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property Force.</param>
        [OperationContract(Name = "set_Force_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Force_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);
        #endregion
        #region Setter methods for public propertie AxisTravelSpeedDownPercentage

        /// <summary>
        ///   Setter method for the public property AxisTravelSpeedDownPercentage on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property AxisTravelSpeedDownPercentage.</param>
        [OperationContract(Name = "set_AxisTravelSpeedDownPercentage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AxisTravelSpeedDownPercentage(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <summary>
        ///   Setter method for the public property AxisTravelSpeedDownPercentage on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
		/// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property AxisTravelSpeedDownPercentage.</param>
        [OperationContract(Name = "set_AxisTravelSpeedDownPercentage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AxisTravelSpeedDownPercentage_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);
        #endregion
        #region Setter methods for public propertie AxisTravelSpeedUpPercentage

        /// <summary>
        ///   Setter method for the public property AxisTravelSpeedUpPercentage on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property AxisTravelSpeedUpPercentage.</param>
        [OperationContract(Name = "set_AxisTravelSpeedUpPercentage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AxisTravelSpeedUpPercentage(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <summary>
        ///   Setter method for the public property AxisTravelSpeedUpPercentage on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
		/// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property AxisTravelSpeedUpPercentage.</param>
        [OperationContract(Name = "set_AxisTravelSpeedUpPercentage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AxisTravelSpeedUpPercentage_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);
        #endregion

        #region Getter&Setter methods for public propertie UseStandardForce

        /// <summary>
        ///   Getter method for the public property UseStandardForce on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        ///
        /// <returns>
        ///   Returns the value of type Boolean for the public property UseStandardForce.
        /// </returns>
        [OperationContract(Name = "get_UseStandardForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_UseStandardForce(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        ///   Setter method for the public property UseStandardForce on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property UseStandardForce.</param>
        [OperationContract(Name = "set_UseStandardForce")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseStandardForce(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        ///   Getter method for the public property UseStandardForce on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
		/// <param name="nServerId">ServerId of the management object</param>
        ///
        /// <returns>
        ///   Returns the value of type Boolean for the public property UseStandardForce.
        /// </returns>
        [OperationContract(Name = "get_UseStandardForce_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseStandardForce_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        ///   Setter method for the public property UseStandardForce on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
	    /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property UseStandardForce.</param>
        [OperationContract(Name = "set_UseStandardForce_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseStandardForce_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);
        #endregion
        #region Setter methods for public propertie Mode

        /// <summary>
        ///   Setter method for the public property Mode on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property Mode.</param>
        [OperationContract(Name = "set_Mode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Mode_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <summary>
        ///   Setter method for the public property Mode on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
		/// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property Mode.</param>
        [OperationContract(Name = "set_Mode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Mode_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        /// <summary>
        ///   Setter method for the public property Mode on the service.
        /// </summary>
        ///
        /// <param name="nOid">ObjectId of the management object</param>
        /// <param name="nParentId">ParentId of the parent management object</param>
    /// <param name="nServerId">ServerId of the management object</param>
        /// <param name="value">The new value to be set for the public property Mode.</param>
        [OperationContract(Name = "set_Mode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Mode(Int32 nOid, Int32 nParentId, Int32 nServerId, DippingMode value);

        #endregion
		#endregion
	}
	#endregion
}
