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
	///!Interface for the PlacementOffset business object.
	///
	/// This service interface is linked to the business object interface SiplacePro.BusinessObjects.IPlacementOffset
	///</summary>
	///
	[ServiceContract(
		SessionMode = SessionMode.Required,
		Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementOffset")]
	public interface IPlacementOffset : IChannelPing
	{

		#region IPlacementOffset Service Operations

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
		PlacementOffset Reload(int nOid, int nParentId, int nServerId);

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
		PlacementOffset Reload_Long(long nOid, long nParentId, long nServerId);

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
		/// Create a new instance of the PlacementOffset and returns a reference to the new instance.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementOffset Create();

		/// <summary>
		/// Creates a new instance of SiplacePro.BusinessObjects.IPlacementOffset with some initialization data and returns a reference to the new instance.
		/// </summary>
		/// <param name="dcInitializeData" type="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset">
		/// data contract instance of type PlacementOffset with initialization data.
		/// </param>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementOffset CreateWithInitialData(PlacementOffset dcInitializeData);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementOffsetOffsetY.OffsetY of the business object.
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
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementOffsetOffsetY.OffsetY of the business object.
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
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementOffsetOffsetX.OffsetX of the business object.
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
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementOffsetOffsetX.OffsetX of the business object.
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
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementOffsetAngle.Angle of the business object.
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
		[OperationContract(Name = "set_Angle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Sets propertie Cyretix.As.Oib.SiplacePro.Core.PlacementOffsetAngle.Angle of the business object.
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
		[OperationContract(Name = "set_Angle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);

		#endregion IPlacementOffset Service Operations

	}
}
