using System;
using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	///!Interface for the PlacementProcessParameters business object.
	///
	/// This service interface is linked to the business object interface SiplacePro.BusinessObjects.IPlacementProcessParameters
	///</summary>
	///
	[ServiceContract(
		SessionMode = SessionMode.Required,
		Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementProcessParameters")]
	public interface IPlacementProcessParameters : IChannelPing
	{

		#region IPlacementProcessParameters Service Operations

		/// <summary>
		/// Reloads the business object and returns the current data defined by the [DataContract].
		/// </summary>
		/// <param name="nOid" type="int">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="int">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Reloads the business object and returns the current data defined by the [DataContract].
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Recieve an association change from another instance.
		/// </summary>
		/// <param name="nOid" type="int">
		/// object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="nParentId" type="int">
		/// parent object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="aid" type="Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId">
		/// association identifier of the modified datalist.
		/// </param>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>
		/// Recieve an association change from another instance.
		/// </summary>
		/// <param name="nOid" type="int">
		/// object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="nParentId" type="int">
		/// parent object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="aid" type="int">
		/// association identifier of the modified datalist.
		/// </param>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Recieve an association change from another instance.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="nParentId" type="long">
		/// parent object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier of the instance, which holds the modified datalist.
		/// </param>
		/// <param name="aid" type="int">
		/// association identifier of the modified datalist.
		/// </param>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// Create a new instance of the PlacementProcessParameters and returns a reference to the new instance.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters Create();

		/// <summary>
		/// Creates a new instance of SiplacePro.BusinessObjects.IPlacementProcessParameters with some initialization data and returns a reference to the new instance.
		/// </summary>
		/// <param name="dcInitializeData" type="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters">
		/// data contract instance of type PlacementProcessParameters with initialization data.
		/// </param>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters dcInitializeData);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersSpecialPlacementProcess.SpecialPlacementProcess of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="int">
		/// 
		/// Property value of type int
		/// </param>
		[OperationContract(Name = "set_SpecialPlacementProcess_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SpecialPlacementProcess_Int_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersPlacementForceSetting.PlacementForceSetting of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="int">
		/// 
		/// Property value of type int
		/// </param>
		[OperationContract(Name = "set_PlacementForceSetting_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementForceSetting_Int_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersCompressionDistance.CompressionDistance of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_CompressionDistance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CompressionDistance_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersTouchlessPlacementZDistance.TouchlessPlacementZDistance of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_TouchlessPlacementZDistance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TouchlessPlacementZDistance_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersBlastAirPlacement.BlastAirPlacement of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="int">
		/// 
		/// Property value of type int
		/// </param>
		[OperationContract(Name = "set_BlastAirPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BlastAirPlacement_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersTravelProfileTypePlaceLower.TravelProfileTypePlaceLower of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="int">
		/// 
		/// Property value of type int
		/// </param>
		[OperationContract(Name = "set_TravelProfileTypePlaceLower_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePlaceLower_Int_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersTravelProfileTypePlaceHeightMeasurement.TravelProfileTypePlaceHeightMeasurement of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="int">
		/// 
		/// Property value of type int
		/// </param>
		[OperationContract(Name = "set_TravelProfileTypePlaceHeightMeasurement_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TravelProfileTypePlaceHeightMeasurement_Int_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Gets propertie of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		[OperationContract(Name = "get_HasSpecialPlacementProcessWithFixedParameters_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_HasSpecialPlacementProcessWithFixedParameters_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersForce.Force of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_Force_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Force_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Gets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersPlacementForceRaw.PlacementForceRaw of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		[OperationContract(Name = "get_PlacementForceRaw_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_PlacementForceRaw_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersPlacementForceRaw.PlacementForceRaw of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_PlacementForceRaw_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementForceRaw_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Gets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersPlacementForceInteger.PlacementForceInteger of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		[OperationContract(Name = "get_PlacementForceInteger_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_PlacementForceInteger_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementProcessParametersPlacementForceInteger.PlacementForceInteger of the business object.
		/// </summary>
		/// <param name="nOid" type="long">
		/// object identifier.
		/// </param>
		/// <param name="nParentId" type="long">
		/// any parent object identifier.
		/// </param>
		/// <param name="nServerId" type="int">
		/// application server object identifier.
		/// </param>
		/// <param name="value" type="int">
		/// 
		/// Property value of type int
		/// </param>
		[OperationContract(Name = "set_PlacementForceInteger_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementForceInteger_Long(long nOid, long nParentId, long nServerId, int value);

		#endregion IPlacementProcessParameters Service Operations

	}
}
