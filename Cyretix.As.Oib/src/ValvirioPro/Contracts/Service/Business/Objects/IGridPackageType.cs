using System;
using System.ServiceModel;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using d = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using da = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// GridPackageTypeBO
	/// Represents a group of elements in a coordinate system to provide an Indication about the layout of the electronic components.
	/// </summary>
	[ServiceContract(
		SessionMode=SessionMode.Required,
		Namespace=@"http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IGridPackageType"
	)]
	
	public interface IGridPackageType : da.IChannelPing
	{
		/// <summary>
		/// Reloads all properties from the database.  For virtual objects a re-evaluation is performed.
		/// </summary>
		[OperationContract(Name = @"Reload")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType Reload(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// Reloads all properties from the database.  For virtual objects a re-evaluation is performed.
		/// </summary>
		[OperationContract(Name = @"Reload_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType Reload_Long(long nOid, long nParentId, long nServerId);
	
		/// <summary>
		/// Invokes AssociationChanged on the corresponding data business object.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		[OperationContract(Name = @"AssociationChanged")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
	
		/// <summary>
		/// Invokes AssociationChanged on the corresponding data business object.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		[OperationContract]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
	
		/// <summary>
		/// Invokes AssociationChanged on the corresponding data business object.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		[OperationContract]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
	
	
		/// <summary>
		/// Creates a logical instance of the business object including its default properties.
		/// </summary>
		[OperationContract(Name = @"Create")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType Create();
	
		/// <summary>
		/// Creates a logical instance of the business object using the passed initialize data for the creation. This method will delegate to an equivalent method in the simulation.
		/// </summary>
		/// <param name="dcInitializeData">the initialize data for the GridPackage</param>
	
		[OperationContract(Name = @"CreateWithInitialData")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType dcInitializeData);
	
	
	
		/// <summary>
		/// Sets Name.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Name")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_Name(int nOid, int nParentId, int nServerId, string value);
	
	
		/// <summary>
		/// Sets Name.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Name_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
	
	
		/// <summary>
		/// Sets OffsetX.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_OffsetX")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
	
	
		/// <summary>
		/// Sets OffsetX.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_OffsetX_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
	
	
		/// <summary>
		/// Sets OffsetY.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_OffsetY")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
	
	
		/// <summary>
		/// Sets OffsetY.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_OffsetY_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
	
	
		/// <summary>
		/// Sets Angle.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Angle")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);
	
	
		/// <summary>
		/// Sets Angle.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Angle_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
	
	
		/// <summary>
		/// Sets Color.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Color")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
	
	
		/// <summary>
		/// Sets Color.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Color_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
	
	
		/// <summary>
		/// Sets Transparent.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Transparent")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_Transparent(int nOid, int nParentId, int nServerId, bool value);
	
	
		/// <summary>
		/// Sets Transparent.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Transparent_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Transparent_Long(long nOid, long nParentId, long nServerId, bool value);
	
	
		/// <summary>
		/// Sets TransparencyLevel.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_TransparencyLevel")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);
	
	
		/// <summary>
		/// Sets TransparencyLevel.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_TransparencyLevel_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_TransparencyLevel_Long(long nOid, long nParentId, long nServerId, int value);
	
	
	
		/// <summary>
		/// GetProperty for the non-interface property to access the actual PlacementList. Caution: This property might be null when using an interface.
		/// </summary>
		[OperationContract(Name = @"get_PlacementListNi")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the non-interface property to access the actual PlacementList. Caution: This property might be null when using an interface.
		/// </summary>
		[OperationContract(Name = @"get_PlacementListNi_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// GetProperty for the interface type property to access the actual PlacementList.
		/// </summary>
		[OperationContract(Name = @"get_PlacementList")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface type property to access the actual PlacementList.
		/// </summary>
		[OperationContract(Name = @"get_PlacementList_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the actual PlacementList.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_PlacementList")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementList(int nOid, int nParentId, int nServerId, Nullable<int> value);
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the actual PlacementList.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_PlacementList_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PlacementList_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
	
	
		/// <summary>
		/// SetProperty for the interface reference (to the object) property to access the actual PlacementList.
		/// </summary>
		/// <param name="nCouplerOid">N.A.</param>
		[OperationContract(Name = @"set_PlacementListRef")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementListRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
	
	
		/// <summary>
		/// SetProperty for the interface reference (to the object) property to access the actual PlacementList.
		/// </summary>
		/// <param name="nCouplerOid">N.A.</param>
		[OperationContract(Name = @"set_PlacementListRef_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PlacementListRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
	
	
		/// <summary>
		/// GetProperty for the interface reference (to the object) property to access the actual PlacementList.
		/// </summary>
		[OperationContract(Name = @"get_PlacementListRef")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		int get_PlacementListRef(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface reference (to the object) property to access the actual PlacementList.
		/// </summary>
		[OperationContract(Name = @"get_PlacementListRef_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long get_PlacementListRef_Long(long nOid, long nParentId, long nServerId);
	
	
		/// <summary>
		/// Sets Omit.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Omit")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_Omit(int nOid, int nParentId, int nServerId, bool value);
	
	
		/// <summary>
		/// Sets Omit.
		/// Please have a look at <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType"></see> for more Information.
		/// </summary>
		/// <param name="nOid">N.A.</param>
		/// <param name="nParentId">N.A.</param>
		/// <param name="nServerId">N.A.</param>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Omit_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);
	
	
	
		/// <summary>
		/// GetProperty for the non-interface property to access the actual Inkspot. Caution: This property might be null when using an interface.
		/// </summary>
		[OperationContract(Name = @"get_InkspotNi")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkspotNi(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the non-interface property to access the actual Inkspot. Caution: This property might be null when using an interface.
		/// </summary>
		[OperationContract(Name = @"get_InkspotNi_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkspotNi_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// GetProperty for the interface type property to access the actual Inkspot.
		/// </summary>
		[OperationContract(Name = @"get_Inkspot")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_Inkspot(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface type property to access the actual Inkspot.
		/// </summary>
		[OperationContract(Name = @"get_Inkspot_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_Inkspot_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the actual Inkspot.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Inkspot")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_Inkspot(int nOid, int nParentId, int nServerId, Nullable<int> value);
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the actual Inkspot.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_Inkspot_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Inkspot_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
	
	
		/// <summary>
		/// SetProperty for the interface reference (to the object) property to access the actual Inkspot.
		/// </summary>
		/// <param name="nCouplerOid">N.A.</param>
		[OperationContract(Name = @"set_InkspotRef")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_InkspotRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
	
	
		/// <summary>
		/// SetProperty for the interface reference (to the object) property to access the actual Inkspot.
		/// </summary>
		/// <param name="nCouplerOid">N.A.</param>
		[OperationContract(Name = @"set_InkspotRef_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_InkspotRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
	
	
		/// <summary>
		/// GetProperty for the interface reference (to the object) property to access the actual Inkspot.
		/// </summary>
		[OperationContract(Name = @"get_InkspotRef")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		int get_InkspotRef(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface reference (to the object) property to access the actual Inkspot.
		/// </summary>
		[OperationContract(Name = @"get_InkspotRef_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long get_InkspotRef_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface type property to access and override the value of the enum CoordinateSystemOrigin.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_CoordinateSystemOrigin_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_CoordinateSystemOrigin_Int(int nOid, int nParentId, int nServerId, int value);
	
	
		/// <summary>
		/// SetProperty for the interface type property to access and override the value of the enum CoordinateSystemOrigin.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_CoordinateSystemOrigin_Int_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_CoordinateSystemOrigin_Int_Long(long nOid, long nParentId, long nServerId, int value);
	
	
	
		/// <summary>
		/// GetProperty for the interface type property to access the property RefDesignator.
		/// </summary>
		[OperationContract(Name = @"get_RefDesignator")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		char get_RefDesignator(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface type property to access the property RefDesignator.
		/// </summary>
		[OperationContract(Name = @"get_RefDesignator_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		char get_RefDesignator_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the property RefDesignator.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_RefDesignator")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_RefDesignator(int nOid, int nParentId, int nServerId, char value);
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the property RefDesignator.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_RefDesignator_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_RefDesignator_Long(long nOid, long nParentId, long nServerId, char value);
	
	
	
		/// <summary>
		/// Method for accessing the property RefDesignator as string representation.
		/// </summary>
		[OperationContract(Name = @"get_RefDesignatorCharAsString")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		string get_RefDesignatorCharAsString(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// Method for accessing the property RefDesignator as string representation.
		/// </summary>
		[OperationContract(Name = @"get_RefDesignatorCharAsString_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		string get_RefDesignatorCharAsString_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// Method for setting the property RefDesignator.
		/// </summary>
		[OperationContract(Name = @"set_RefDesignatorCharAsString")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_RefDesignatorCharAsString(int nOid, int nParentId, int nServerId, string value);
	
		/// <summary>
		/// Method for setting the property RefDesignator.
		/// </summary>
		[OperationContract(Name = @"set_RefDesignatorCharAsString_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_RefDesignatorCharAsString_Long(long nOid, long nParentId, long nServerId, string value);
	
	
	
		/// <summary>
		/// GetProperty for the interface type property to access the property AngleDegrees.
		/// </summary>
		[OperationContract(Name = @"get_AngleDegrees")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		double get_AngleDegrees(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface type property to access the property AngleDegrees.
		/// </summary>
		[OperationContract(Name = @"get_AngleDegrees_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		double get_AngleDegrees_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the property AngleDegrees.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_AngleDegrees")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_AngleDegrees(int nOid, int nParentId, int nServerId, double value);
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the property AngleDegrees.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_AngleDegrees_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_AngleDegrees_Long(long nOid, long nParentId, long nServerId, double value);
	
	
	
		/// <summary>
		/// GetProperty for the non-interface property to access the actual InkspotFiducialType. Caution: This property might be null when using an interface.
		/// </summary>
		[OperationContract(Name = @"get_InkspotFiducialTypeNi")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_InkspotFiducialTypeNi(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the non-interface property to access the actual InkspotFiducialType. Caution: This property might be null when using an interface.
		/// </summary>
		[OperationContract(Name = @"get_InkspotFiducialTypeNi_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_InkspotFiducialTypeNi_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// GetProperty for the interface type property to access the actual InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotFiducialType")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_InkspotFiducialType(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface type property to access the actual InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotFiducialType_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_InkspotFiducialType_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the actual InkspotFiducialType.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_InkspotFiducialType")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_InkspotFiducialType(int nOid, int nParentId, int nServerId, Nullable<int> value);
	
	
		/// <summary>
		/// SetProperty for the interface type property to access the actual InkspotFiducialType.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_InkspotFiducialType_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_InkspotFiducialType_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
	
	
		/// <summary>
		/// SetProperty for the interface reference (to the object) property to access the actual InkspotFiducialType.
		/// </summary>
		/// <param name="nCouplerOid">N.A.</param>
		[OperationContract(Name = @"set_InkspotFiducialTypeRef")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_InkspotFiducialTypeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
	
	
		/// <summary>
		/// SetProperty for the interface reference (to the object) property to access the actual InkspotFiducialType.
		/// </summary>
		/// <param name="nCouplerOid">N.A.</param>
		[OperationContract(Name = @"set_InkspotFiducialTypeRef_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_InkspotFiducialTypeRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
	
	
		/// <summary>
		/// GetProperty for the interface reference (to the object) property to access the actual InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotFiducialTypeRef")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		int get_InkspotFiducialTypeRef(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface reference (to the object) property to access the actual InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotFiducialTypeRef_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long get_InkspotFiducialTypeRef_Long(long nOid, long nParentId, long nServerId);
	
	
		/// <summary>
		/// GetProperty for the interface transferred property OffsetX of the InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotOffsetX")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		double get_InkspotOffsetX(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface transferred property OffsetX of the InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotOffsetX_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		double get_InkspotOffsetX_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface transferred property OffsetX of the InkspotFiducialType.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_InkspotOffsetX")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_InkspotOffsetX(int nOid, int nParentId, int nServerId, double value);
	
	
		/// <summary>
		/// SetProperty for the interface transferred property OffsetX of the InkspotFiducialType.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_InkspotOffsetX_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_InkspotOffsetX_Long(long nOid, long nParentId, long nServerId, double value);
	
	
		/// <summary>
		/// GetProperty for the interface transferred property OffsetY of the InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotOffsetY")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		double get_InkspotOffsetY(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface transferred property OffsetY of the InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotOffsetY_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		double get_InkspotOffsetY_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface transferred property OffsetY of the InkspotFiducialType.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_InkspotOffsetY")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_InkspotOffsetY(int nOid, int nParentId, int nServerId, double value);
	
	
		/// <summary>
		/// SetProperty for the interface transferred property OffsetY of the InkspotFiducialType.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_InkspotOffsetY_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_InkspotOffsetY_Long(long nOid, long nParentId, long nServerId, double value);
	
	
	
		/// <summary>
		/// GetProperty for the interface transferred property Omit of the InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotOmit")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		bool get_InkspotOmit(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// GetProperty for the interface transferred property Omit of the InkspotFiducialType.
		/// </summary>
		[OperationContract(Name = @"get_InkspotOmit_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool get_InkspotOmit_Long(long nOid, long nParentId, long nServerId);
	
	
	
		/// <summary>
		/// SetProperty for the interface transferred property Omit of the InkspotFiducialType.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_InkspotOmit")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
		void set_InkspotOmit(int nOid, int nParentId, int nServerId, bool value);
	
	
		/// <summary>
		/// SetProperty for the interface transferred property Omit of the InkspotFiducialType.
		/// </summary>
		/// <param name="value">N.A.</param>
		[OperationContract(Name = @"set_InkspotOmit_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_InkspotOmit_Long(long nOid, long nParentId, long nServerId, bool value);
	
	}
}
