namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using System.ServiceModel.Channels;

	using Cyretix.As.Oib.SiplacePro.Contracts.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Base.Tracing;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Domain;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

	/// <summary>
	/// Represents the contract interface for the Business Object ComponentPlacement.
	/// </summary>
	[ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponentPlacement", SessionMode=SessionMode.Required)]
	public interface IComponentPlacement : IChannelPing
	{
		/// <summary>
		/// Reload business object ComponentPlacement by domain object.
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>Returns the business object.</returns>
		[OperationContract(Name = "Reload")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement Reload(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Reload business object ComponentPlacement by domain object.
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>Returns the business object.</returns>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement Reload_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Sends a notification about the change of an association of a business object ComponentPlacement.
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="aid">Describes the changed association.</param>
		[OperationContract(Name = "AssociationChanged")]
		[System.Obsolete]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged(
			int nOid,
			int nParentId,
			int nServerId,
			AssociationId aid);

		/// <summary>
		/// Sends a notification about the change of an association of a business object ComponentPlacement.
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="aid">Describes the changed association.</param>
		[OperationContract]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(
			int nOid,
			int nParentId,
			int nServerId,
			int aid);

		/// <summary>
		/// Sends a notification about the change of an association of a business object ComponentPlacement.
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="aid">Describes the changed association.</param>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int aid);

		/// <summary>
		/// Creates a new business object ComponentPlacement.
		/// </summary>
		/// <returns>Returns the business object.</returns>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement Create();

		/// <summary>
		/// Creates and initialize business object ComponentPlacement with initial client data.
		/// </summary>
		/// <param name="dcInitializeData">Initial client data passed by OiB.Client</param>
		/// <returns>Returns the business object.</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement CreateWithInitialData(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement dcInitializeData);

		/// <summary>
		/// Gets an inspection configuration for a specific operation mode.
		/// </summary>
		/// <param name="nOid">The OID of the Business Object itself.</param>
		/// <param name="nParentId">The OID of the Business Object LocalFiducial that contains this ComponentPlacement.</param>
		/// <param name="nServerId">The Server OID of the Business Object LocalFiducial that contains this ComponentPlacement.</param>
		/// <param name="inspectionType">An integer representing the specific InspectionType member</param>
		/// <returns>The inspection configuration or null (nothing).</returns>
		[OperationContract]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementPositionInspection GetInspectionData_Int(
			int nOid,
			int nParentId,
			int nServerId,
			int inspectionType);

		/// <summary>
		/// Gets an inspection configuration for a specific operation mode.
		/// </summary>
		/// <param name="nOid">The OID of the Business Object itself.</param>
		/// <param name="nParentId">The OID of the Business Object LocalFiducial that contains this ComponentPlacement.</param>
		/// <param name="nServerId">The Server OID of the Business Object LocalFiducial that contains this ComponentPlacement.</param>
		/// <param name="inspectionType">An integer representing the specific InspectionType member</param>
		/// <returns>The inspection configuration or null (nothing).</returns>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementPositionInspection GetInspectionData_Int_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int inspectionType);
		/// <summary>
		/// Contract interface for the member OffsetY
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_OffsetY")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Contract interface for the member OffsetY
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_OffsetY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);
		/// <summary>
		/// Contract interface for the member OffsetX
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_OffsetX")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Contract interface for the member OffsetX
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_OffsetX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// Contract interface for the member ComponentNi
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_ComponentNi")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentNi(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member ComponentNi
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_ComponentNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentNi_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member Component
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_Component")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_Component(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member Component
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_Component_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_Component_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member Component
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Component")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Component(
			int nOid,
			int nParentId,
			int nServerId,
			System.Nullable<int> value);

		/// <summary>
		/// Contract interface for the member Component
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Component_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Component_Long(
			long nOid,
			long nParentId,
			long nServerId,
			System.Nullable<long> value);

		/// <summary>
		/// Contract interface for the member ComponentRef
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nCouplerOid">Holds the member to set.</param>
		[OperationContract(Name = "set_ComponentRef")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentRef(
			int nOid,
			int nParentId,
			int nServerId,
			System.Nullable<int> nCouplerOid);

		/// <summary>
		/// Contract interface for the member ComponentRef
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nCouplerOid">Holds the member to set.</param>
		[OperationContract(Name = "set_ComponentRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentRef_Long(
			long nOid,
			long nParentId,
			long nServerId,
			System.Nullable<long> nCouplerOid);

		/// <summary>
		/// Contract interface for the member ComponentRef
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>: get ComponentRef OID, 0 = null, -1 = not found</returns>
		[OperationContract(Name = "get_ComponentRef")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ComponentRef(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member ComponentRef
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>: get ComponentRef OID, 0 = null, -1 = not found</returns>
		[OperationContract(Name = "get_ComponentRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_ComponentRef_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member Angle
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Angle")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Contract interface for the member Angle
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Angle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);
		/// <summary>
		/// Contract interface for the member Color
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Color")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(
			int nOid,
			int nParentId,
			int nServerId,
			System.Drawing.Color value);

		/// <summary>
		/// Contract interface for the member Color
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Color_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color_Long(
			long nOid,
			long nParentId,
			long nServerId,
			System.Drawing.Color value);
		/// <summary>
		/// Contract interface for the member Level
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Level")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Level(
			int nOid,
			int nParentId,
			int nServerId,
			int value);

		/// <summary>
		/// Contract interface for the member Level
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Level_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Level_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int value);
		/// <summary>
		/// Contract interface for the member CADShape
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_CADShape")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CADShape(
			int nOid,
			int nParentId,
			int nServerId,
			string value);

		/// <summary>
		/// Contract interface for the member CADShape
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_CADShape_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CADShape_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string value);
		/// <summary>
		/// Contract interface for the member CADDescription
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_CADDescription")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CADDescription(
			int nOid,
			int nParentId,
			int nServerId,
			string value);

		/// <summary>
		/// Contract interface for the member CADDescription
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_CADDescription_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CADDescription_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string value);
		/// <summary>
		/// Contract interface for the member ComponentDescription
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_ComponentDescription")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentDescription(
			int nOid,
			int nParentId,
			int nServerId,
			string value);

		/// <summary>
		/// Contract interface for the member ComponentDescription
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_ComponentDescription_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentDescription_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string value);
		/// <summary>
		/// Contract interface for the member Transparent
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Transparent")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Transparent(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Contract interface for the member Transparent
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Transparent_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Transparent_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);
		/// <summary>
		/// Contract interface for the member TransparencyLevel
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TransparencyLevel")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TransparencyLevel(
			int nOid,
			int nParentId,
			int nServerId,
			int value);

		/// <summary>
		/// Contract interface for the member TransparencyLevel
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TransparencyLevel_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TransparencyLevel_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int value);
		/// <summary>
		/// Contract interface for the member TeachPosition
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPosition")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPosition(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Contract interface for the member TeachPosition
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPosition_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);
		/// <summary>
		/// Contract interface for the member PlacementOffset
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_PlacementOffset")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementOffset(
			int nOid,
			int nParentId,
			int nServerId,
			System.Nullable<int> value);

		/// <summary>
		/// Contract interface for the member PlacementOffset
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_PlacementOffset_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementOffset_Long(
			long nOid,
			long nParentId,
			long nServerId,
			System.Nullable<long> value);
		/// <summary>
		/// Contract interface for the member Glue
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Glue")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Glue(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Contract interface for the member Glue
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Glue_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Glue_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);
		/// <summary>
		/// Contract interface for the member OpticalCenteringOfTopSide
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_OpticalCenteringOfTopSide")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OpticalCenteringOfTopSide(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Contract interface for the member OpticalCenteringOfTopSide
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_OpticalCenteringOfTopSide_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OpticalCenteringOfTopSide_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);
		/// <summary>
		/// Contract interface for the member Accuracy
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Accuracy")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Accuracy(
			int nOid,
			int nParentId,
			int nServerId,
			System.Nullable<int> value);

		/// <summary>
		/// Contract interface for the member Accuracy
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Accuracy_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Accuracy_Long(
			long nOid,
			long nParentId,
			long nServerId,
			System.Nullable<long> value);
		/// <summary>
		/// Contract interface for the member ComponentShapeNi
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_ComponentShapeNi")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShapeNi(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member ComponentShapeNi
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_ComponentShapeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShapeNi_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member ComponentShape
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_ComponentShape")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShape(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member ComponentShape
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_ComponentShape_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShape_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member ComponentShape
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_ComponentShape")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShape(
			int nOid,
			int nParentId,
			int nServerId,
			System.Nullable<int> value);

		/// <summary>
		/// Contract interface for the member ComponentShape
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_ComponentShape_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShape_Long(
			long nOid,
			long nParentId,
			long nServerId,
			System.Nullable<long> value);
		/// <summary>
		/// Contract interface for the member ComponentShapeRef
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nCouplerOid">Holds the member to set.</param>
		[OperationContract(Name = "set_ComponentShapeRef")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShapeRef(
			int nOid,
			int nParentId,
			int nServerId,
			System.Nullable<int> nCouplerOid);

		/// <summary>
		/// Contract interface for the member ComponentShapeRef
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nCouplerOid">Holds the member to set.</param>
		[OperationContract(Name = "set_ComponentShapeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShapeRef_Long(
			long nOid,
			long nParentId,
			long nServerId,
			System.Nullable<long> nCouplerOid);

		/// <summary>
		/// Contract interface for the member ComponentShapeRef
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>: get ComponentShapeRef OID, 0 = null, -1 = not found</returns>
		[OperationContract(Name = "get_ComponentShapeRef")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ComponentShapeRef(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member ComponentShapeRef
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>: get ComponentShapeRef OID, 0 = null, -1 = not found</returns>
		[OperationContract(Name = "get_ComponentShapeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_ComponentShapeRef_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member Omit
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Omit")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Omit(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Contract interface for the member Omit
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Omit_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Omit_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);
		/// <summary>
		/// Contract interface for the member Exclusive
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Exclusive")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Exclusive(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Contract interface for the member Exclusive
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_Exclusive_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Exclusive_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);
		/// <summary>
		/// Contract interface for the member LocalFiducial
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_LocalFiducial")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_LocalFiducial(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member LocalFiducial
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_LocalFiducial_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_LocalFiducial_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member LocalFiducial
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_LocalFiducial")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LocalFiducial(
			int nOid,
			int nParentId,
			int nServerId,
			string value);

		/// <summary>
		/// Contract interface for the member LocalFiducial
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_LocalFiducial_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LocalFiducial_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string value);
		/// <summary>
		/// Contract interface for the member LocalFiducial2
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_LocalFiducial2")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_LocalFiducial2(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member LocalFiducial2
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_LocalFiducial2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_LocalFiducial2_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member LocalFiducial2
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_LocalFiducial2")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LocalFiducial2(
			int nOid,
			int nParentId,
			int nServerId,
			string value);

		/// <summary>
		/// Contract interface for the member LocalFiducial2
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_LocalFiducial2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LocalFiducial2_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string value);
		/// <summary>
		/// Contract interface for the member LocalFiducialList
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_LocalFiducialList")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string[] get_LocalFiducialList(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member LocalFiducialList
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>nullable</returns>
		[OperationContract(Name = "get_LocalFiducialList_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string[] get_LocalFiducialList_Long(
			long nOid,
			long nParentId,
			long nServerId);
		/// <summary>
		/// Contract interface for the member RefDesignator
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_RefDesignator")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RefDesignator(
			int nOid,
			int nParentId,
			int nServerId,
			string value);

		/// <summary>
		/// Contract interface for the member RefDesignator
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_RefDesignator_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RefDesignator_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string value);
		/// <summary>
		/// Contract interface for the member TopHeight
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TopHeight")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TopHeight(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member TopHeight
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TopHeight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TopHeight_Long(
			long nOid,
			long nParentId,
			long nServerId);
		/// <summary>
		/// Contract interface for the member TeachPlacementOffsetX
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TeachPlacementOffsetX")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementOffsetX(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member TeachPlacementOffsetX
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TeachPlacementOffsetX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementOffsetX_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member TeachPlacementOffsetX
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPlacementOffsetX")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementOffsetX(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Contract interface for the member TeachPlacementOffsetX
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPlacementOffsetX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementOffsetX_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);
		/// <summary>
		/// Contract interface for the member TeachPlacementOffsetY
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TeachPlacementOffsetY")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementOffsetY(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member TeachPlacementOffsetY
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TeachPlacementOffsetY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementOffsetY_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member TeachPlacementOffsetY
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPlacementOffsetY")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementOffsetY(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Contract interface for the member TeachPlacementOffsetY
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPlacementOffsetY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementOffsetY_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);
		/// <summary>
		/// Contract interface for the member TeachPlacementAngle
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TeachPlacementAngle")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementAngle(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member TeachPlacementAngle
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TeachPlacementAngle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementAngle_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member TeachPlacementAngle
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPlacementAngle")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementAngle(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Contract interface for the member TeachPlacementAngle
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPlacementAngle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementAngle_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);
		/// <summary>
		/// Contract interface for the member TeachPlacementAngleDegrees
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TeachPlacementAngleDegrees")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementAngleDegrees(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member TeachPlacementAngleDegrees
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_TeachPlacementAngleDegrees_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementAngleDegrees_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member TeachPlacementAngleDegrees
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPlacementAngleDegrees")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementAngleDegrees(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Contract interface for the member TeachPlacementAngleDegrees
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "set_TeachPlacementAngleDegrees_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementAngleDegrees_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);
		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "AlternativeComponentsAdd")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsAdd(
			int nOid,
			int nParentId,
			int nServerId,
			System.Nullable<int> value);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="value">Holds the member to set.</param>
		[OperationContract(Name = "AlternativeComponentsAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsAdd_Long(
			long nOid,
			long nParentId,
			long nServerId,
			System.Nullable<long> value);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nIndex">Defines the index of the element that should be removed.</param>
		[OperationContract(Name = "AlternativeComponentsRemove")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsRemove(
			int nOid,
			int nParentId,
			int nServerId,
			int nIndex);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nIndex">Defines the index of the element that should be removed.</param>
		[OperationContract(Name = "AlternativeComponentsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsRemove_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int nIndex);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		[OperationContract(Name = "AlternativeComponentsClear")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsClear(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		[OperationContract(Name = "AlternativeComponentsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsClear_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nKey1">First key to index object</param>
		/// <param name="nKey2">Second key to index object</param>
		[OperationContract(Name = "AlternativeComponentsSwap")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsSwap(
			int nOid,
			int nParentId,
			int nServerId,
			int nKey1,
			int nKey2);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nKey1">First key to index object</param>
		/// <param name="nKey2">Second key to index object</param>
		[OperationContract(Name = "AlternativeComponentsSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsSwap_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int nKey1,
			int nKey2);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nKeyFrom">index of the item to be moved</param>
		/// <param name="nKeyTo">index where the item should be moved to</param>
		[OperationContract(Name = "AlternativeComponentsMove")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsMove(
			int nOid,
			int nParentId,
			int nServerId,
			int nKeyFrom,
			int nKeyTo);

		/// <summary>
		/// Contract interface for the member AlternativeComponents
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="nKeyFrom">index of the item to be moved</param>
		/// <param name="nKeyTo">index where the item should be moved to</param>
		[OperationContract(Name = "AlternativeComponentsMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsMove_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int nKeyFrom,
			int nKeyTo);
		/// <summary>
		/// Contract interface for the member InspectionTypes
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="key1">inspection type</param>
		/// <param name="value1">inspection setup</param>
		[OperationContract(Name = "InspectionTypes_IntAdd")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntAdd(
			int nOid,
			int nParentId,
			int nServerId,
			int key1,
			System.Nullable<int> value1);

		/// <summary>
		/// Contract interface for the member InspectionTypes
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="key1">inspection type</param>
		/// <param name="value1">inspection setup</param>
		[OperationContract(Name = "InspectionTypes_IntAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntAdd_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int key1,
			System.Nullable<long> value1);
		
		/// <summary>
		/// Contract interface for the member InspectionTypes
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="key1">inspection type</param>
		[OperationContract(Name = "InspectionTypes_IntRemove")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntRemove(
			int nOid,
			int nParentId,
			int nServerId,
			int key1);

		/// <summary>
		/// Contract interface for the member InspectionTypes
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <param name="key1">inspection type</param>
		[OperationContract(Name = "InspectionTypes_IntRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntRemove_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int key1);
		
		/// <summary>
		/// Contract interface for the member InspectionTypes
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		[OperationContract(Name = "InspectionTypes_IntClear")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntClear(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member InspectionTypes
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		[OperationContract(Name = "InspectionTypes_IntClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntClear_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Create an initialized instance of the business object ComponentPlacement.
		/// </summary>
		/// <returns>Returns the business object as data contract.</returns>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement CreateInitialized(
			double?					  dOffsetY,
            double?					  dOffsetX,
            int							objComponent,
            double?					  dAngle,
            System.Drawing.Color?			objColor,
            int?						nLevel,
            string					  strCADShape,
            string					  strCADDescription,
            string					  strComponentDescription,
            bool?						bTransparent,
            int?						nTransparencyLevel,
            bool?						bOmit,
            bool?						bExclusive,
            string					  strRefDesignator);

		/// <summary>
		/// Contract interface for the member Omit
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_Omit")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Omit(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member Omit
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_Omit_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Omit_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member Exclusive
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_Exclusive")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Exclusive(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member Exclusive
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_Exclusive_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Exclusive_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Contract interface for the member RefDesignator
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_RefDesignator")]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_RefDesignator(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Contract interface for the member RefDesignator
		/// </summary>
		/// <param name="nOid">The OID of business object ComponentPlacement.</param>
		/// <param name="nParentId">The OID of business object LocalFiducial.</param>
		/// <param name="nServerId">The Server OID of business object LocalFiducial.</param>
		/// <returns>mandatory</returns>
		[OperationContract(Name = "get_RefDesignator_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_RefDesignator_Long(
			long nOid,
			long nParentId,
			long nServerId);
	}
}
