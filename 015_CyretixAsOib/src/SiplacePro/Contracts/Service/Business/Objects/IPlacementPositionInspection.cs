using System;
using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Cdo.Core;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	///!Interface for the PlacementPositionInspection business object.
	///
	/// This service interface is linked to the business object interface SiplacePro.BusinessObjects.IPlacementPositionInspection
	///</summary>
	///
	[ServiceContract(
		SessionMode = SessionMode.Required,
		Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementPositionInspection")]
	public interface IPlacementPositionInspection : IChannelPing
	{

		#region IPlacementPositionInspection Service Operations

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
		PlacementPositionInspection Reload(int nOid, int nParentId, int nServerId);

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
		PlacementPositionInspection Reload_Long(long nOid, long nParentId, long nServerId);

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
		/// Create a new instance of the PlacementPositionInspection and returns a reference to the new instance.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementPositionInspection Create();

		/// <summary>
		/// Creates a new instance of SiplacePro.BusinessObjects.IPlacementPositionInspection with some initialization data and returns a reference to the new instance.
		/// </summary>
		/// <param name="dcInitializeData" type="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection">
		/// data contract instance of type PlacementPositionInspection with initialization data.
		/// </param>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementPositionInspection CreateWithInitialData(PlacementPositionInspection dcInitializeData);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionLength.Length of the business object.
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
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_Length")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Length(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionLength.Length of the business object.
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
		[OperationContract(Name = "set_Length_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Length_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionWidth.Width of the business object.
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
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_Width")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Width(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionWidth.Width of the business object.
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
		[OperationContract(Name = "set_Width_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Width_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionOffsetX.OffsetX of the business object.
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
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_OffsetX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionOffsetX.OffsetX of the business object.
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
		[OperationContract(Name = "set_OffsetX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionOffsetY.OffsetY of the business object.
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
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_OffsetY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionOffsetY.OffsetY of the business object.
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
		[OperationContract(Name = "set_OffsetY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionOmit.Omit of the business object.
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
		/// <param name="value" type="bool">
		/// 
		/// Property value of type bool
		/// </param>
		[OperationContract(Name = "set_Omit")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Omit(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionOmit.Omit of the business object.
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
		/// <param name="value" type="bool">
		/// 
		/// Property value of type bool
		/// </param>
		[OperationContract(Name = "set_Omit_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// Gets propertie of the business object.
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
		[OperationContract(Name = "get_DisplayLength")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_DisplayLength(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Sets propertie of the business object.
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
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_DisplayLength")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DisplayLength(int nOid, int nParentId, int nServerId, double value);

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
		[OperationContract(Name = "get_DisplayLength_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_DisplayLength_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Sets propertie of the business object.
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
		[OperationContract(Name = "set_DisplayLength_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DisplayLength_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Gets propertie of the business object.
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
		[OperationContract(Name = "get_DisplayWidth")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_DisplayWidth(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Sets propertie of the business object.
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
		/// <param name="value" type="double">
		/// 
		/// Property value of type double
		/// </param>
		[OperationContract(Name = "set_DisplayWidth")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DisplayWidth(int nOid, int nParentId, int nServerId, double value);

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
		[OperationContract(Name = "get_DisplayWidth_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_DisplayWidth_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Sets propertie of the business object.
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
		[OperationContract(Name = "set_DisplayWidth_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DisplayWidth_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// Gets propertie of the business object.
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
		[OperationContract(Name = "get_TeachDataAvailable")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_TeachDataAvailable(int nOid, int nParentId, int nServerId);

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
		[OperationContract(Name = "get_TeachDataAvailable_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_TeachDataAvailable_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Gets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionInspect.Inspect of the business object.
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
		[OperationContract(Name = "get_Inspect")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_Inspect(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionInspect.Inspect of the business object.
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
		/// <param name="value" type="bool">
		/// 
		/// Property value of type bool
		/// </param>
		[OperationContract(Name = "set_Inspect")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Inspect(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// Gets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionInspect.Inspect of the business object.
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
		[OperationContract(Name = "get_Inspect_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Inspect_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementPositionInspectionInspect.Inspect of the business object.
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
		/// <param name="value" type="bool">
		/// 
		/// Property value of type bool
		/// </param>
		[OperationContract(Name = "set_Inspect_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Inspect_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// Adds a new object to method Cyretix.As.Oib.SiplacePro.Contracts.Data.PlacementPositionInspectionCameraBlobsBins.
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
		/// <param name="key1" type="int">
		/// key data.
		/// </param>
		/// <param name="key2" type="int">
		/// key data.
		/// </param>
		/// <param name="value1" type="int">
		/// Value data
		/// </param>
		[OperationContract(Name = "CameraBlobs_IntAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, int? key1, int key2, int? value1);

		/// <summary>
		/// Removes an object of Cyretix.As.Oib.SiplacePro.Contracts.Data.PlacementPositionInspectionCameraBlobsBins of the business object.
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
		/// <param name="key1" type="int">
		/// key data.
		/// </param>
		/// <param name="key2" type="int">
		/// key data.
		/// </param>
		[OperationContract(Name = "CameraBlobs_IntRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, int? key1, int key2);

		/// <summary>
		/// Removes all objects of Cyretix.As.Oib.SiplacePro.Contracts.Data.PlacementPositionInspectionCameraBlobsBins of the business object.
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
		[OperationContract(Name = "CameraBlobs_IntClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CameraBlobs_IntClear(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Adds a new object to method Cyretix.As.Oib.SiplacePro.Contracts.Data.PlacementPositionInspectionCameraBlobsBins.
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
		/// <param name="key1" type="long">
		/// key data.
		/// </param>
		/// <param name="key2" type="int">
		/// key data.
		/// </param>
		/// <param name="value1" type="long">
		/// Value data
		/// </param>
		[OperationContract(Name = "CameraBlobs_IntAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, long? key1, int key2, long? value1);

		/// <summary>
		/// Removes an object of Cyretix.As.Oib.SiplacePro.Contracts.Data.PlacementPositionInspectionCameraBlobsBins of the business object.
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
		/// <param name="key1" type="long">
		/// key data.
		/// </param>
		/// <param name="key2" type="int">
		/// key data.
		/// </param>
		[OperationContract(Name = "CameraBlobs_IntRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, long? key1, int key2);

		/// <summary>
		/// Removes all objects of Cyretix.As.Oib.SiplacePro.Contracts.Data.PlacementPositionInspectionCameraBlobsBins of the business object.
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
		[OperationContract(Name = "CameraBlobs_IntClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId);

		#endregion IPlacementPositionInspection Service Operations

	}
}
