using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Interface for the <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition">SupportPinPosition</see> object
	///	In der Regel einem kommt im Zusammenhang mit einem AbsorberBlock (PickUp) vor. 
	///	Die SupportPinPositions sind die Positionen, auf denen die SupportPins sitzen kˆnnen.
	///	Die Positionen sind in Spalte und Zeile einteilbar, um den Abstand der einzelnen 
	///	Pins unta entsprechendem Block einzuhalten.
	///	</summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISupportPinPosition", SessionMode = SessionMode.Required)]
	public interface ISupportPinPosition : IChannelPing
	{
		/// <summary>
		/// Object Reload
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SupportPinPosition Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// Object Reload
		/// </summary>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinPosition Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// Object AssociationChanged
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);
		
		/// <summary>
		/// Object AssociationChanged
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);
		
		/// <summary>
		/// Object AssociationChanged
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);
		
		/// <summary>
		/// Object Create
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinPosition Create();

		/// <summary>
		/// Object CreateWithInitialData
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinPosition CreateWithInitialData(SupportPinPosition dcInitializeData);

		/// <summary>
		/// set Attribute OffsetX
		/// </summary>
		[OperationContract(Name = "set_OffsetX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetX(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);
		
		 /// <summary>
		/// set Attribute OffsetX
		/// </summary>
		[OperationContract(Name = "set_OffsetX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);
		
		/// <summary>
		/// set Attribute OffsetY
		/// </summary>
		[OperationContract(Name = "set_OffsetY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetY(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);
		
		 /// <summary>
		/// set Attribute OffsetY
		/// </summary>
		[OperationContract(Name = "set_OffsetY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);
		
		/// <summary>
		/// set Attribute RadiusTolerance
		/// </summary>
		[OperationContract(Name = "set_RadiusTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RadiusTolerance(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);
		
		 /// <summary>
		/// set Attribute RadiusTolerance
		/// </summary>
		[OperationContract(Name = "set_RadiusTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RadiusTolerance_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);
		
		/// <summary>
		/// set Attribute Required
		/// </summary>
		[OperationContract(Name = "set_Required")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Required(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);
		
		 /// <summary>
		/// set Attribute Required
		/// </summary>
		[OperationContract(Name = "set_Required_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Required_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
		
		/// <summary>
		/// get Attribute CalculatedTotalDiameterTolerance
		/// </summary>
		[OperationContract(Name = "get_CalculatedTotalDiameterTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_CalculatedTotalDiameterTolerance(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// get Attribute CalculatedTotalDiameterTolerance
		/// </summary>
		[OperationContract(Name = "get_CalculatedTotalDiameterTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_CalculatedTotalDiameterTolerance_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// get Attribute CalculatedTotalRadiusTolerance
		/// </summary>
		[OperationContract(Name = "get_CalculatedTotalRadiusTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Double get_CalculatedTotalRadiusTolerance(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// get Attribute CalculatedTotalRadiusTolerance
		/// </summary>
		[OperationContract(Name = "get_CalculatedTotalRadiusTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Double get_CalculatedTotalRadiusTolerance_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// get Attribute RefDesignator
		/// </summary>
		[OperationContract(Name = "get_RefDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.String get_RefDesignator(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// get Attribute RefDesignator
		/// </summary>
		[OperationContract(Name = "get_RefDesignator_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.String get_RefDesignator_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// set Attribute RefDesignator
		/// </summary>
		[OperationContract(Name = "set_RefDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RefDesignator(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String value);
		
		 /// <summary>
		/// set Attribute RefDesignator
		/// </summary>
		[OperationContract(Name = "set_RefDesignator_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RefDesignator_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String value);
		
		/// <summary>
		/// get Attribute Priority
		/// </summary>
		[OperationContract(Name = "get_Priority")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Int32 get_Priority(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// get Attribute Priority
		/// </summary>
		[OperationContract(Name = "get_Priority_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Int32 get_Priority_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// get Association PinTypeNi
		/// </summary>
		[OperationContract(Name = "get_PinTypeNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SupportPinType get_PinTypeNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// get Association PinTypeNi
		/// </summary>
		[OperationContract(Name = "get_PinTypeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinType get_PinTypeNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// get Association PinType
		/// </summary>
		[OperationContract(Name = "get_PinType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SupportPinType get_PinType(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// get Association PinType
		/// </summary>
		[OperationContract(Name = "get_PinType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinType get_PinType_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// set Association PinType
		/// </summary>
		[OperationContract(Name = "set_PinType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PinType(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<System.Int32> value);
		
		 /// <summary>
		/// set Association PinType
		/// </summary>
		[OperationContract(Name = "set_PinType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PinType_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<System.Int64> value);
		
		/// <summary>
		/// set Association PinTypeRef
		/// </summary>
		[OperationContract(Name = "set_PinTypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PinTypeRef(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<System.Int32> nCouplerOid);
		
		 /// <summary>
		/// set Association PinTypeRef
		/// </summary>
		[OperationContract(Name = "set_PinTypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PinTypeRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<System.Int64> nCouplerOid);
		
		/// <summary>
		/// get Association PinTypeRef
		/// </summary>
		[OperationContract(Name = "get_PinTypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Int32 get_PinTypeRef(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// get Association PinTypeRef
		/// </summary>
		[OperationContract(Name = "get_PinTypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int64 get_PinTypeRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// get Attribute StatusExt
		/// </summary>
		[OperationContract(Name = "get_StatusExt")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Int32 get_StatusExt(Int32 nOid, Int32 nParentId, Int32 nServerId);
		
		 /// <summary>
		/// get Attribute StatusExt
		/// </summary>
		[OperationContract(Name = "get_StatusExt_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Int32 get_StatusExt_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
		
		/// <summary>
		/// set Attribute StatusExt
		/// </summary>
		[OperationContract(Name = "set_StatusExt")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_StatusExt(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);
		
		 /// <summary>
		/// set Attribute StatusExt
		/// </summary>
		[OperationContract(Name = "set_StatusExt_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StatusExt_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);
	}
}
