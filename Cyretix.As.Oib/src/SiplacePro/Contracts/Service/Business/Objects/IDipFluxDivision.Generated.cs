#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// WCF interface <see cref="IDipFluxDivision"/> for the type 'DipFluxDivision'.
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://oib.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ID" +
	    "ipFluxDivision", SessionMode=global::System.ServiceModel.SessionMode.Required)]
	public interface IDipFluxDivision : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.FluxThickness"/> for the
		/// operation 'set_FluxThickness'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_FluxThickness")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("No longer supported for SIPLACE Pro 16.0 and higher")]
		void set_FluxThickness(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.FluxThickness"/> for the
		/// operation 'set_FluxThickness_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_FluxThickness_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("No longer supported for SIPLACE Pro 16.0 and higher")]
		void set_FluxThickness_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.Reload"/> for the operation
		/// 'Reload'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.Reload"/> for the operation
		/// 'Reload_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.AssociationChanged"/> for the
		/// operation 'AssociationChanged'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.AssociationChanged"/> for the
		/// operation 'AssociationChanged (Int)'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.AssociationChanged"/> for the
		/// operation 'AssociationChanged_Int_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.Create"/> for the operation
		/// 'Create'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Create")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision Create();

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.CreateWithInitialData"/> for
		/// the operation 'CreateWithInitialData'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision dcInitializeData);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_FluxMaterialNi"/> for the
		/// operation 'get_FluxMaterialNi'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterialNi")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_FluxMaterialNi(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_FluxMaterialNi"/> for the
		/// operation 'get_FluxMaterialNi_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterialNi_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_FluxMaterialNi_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_FluxMaterial"/> for the
		/// operation 'get_FluxMaterial'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterial")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_FluxMaterial(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_FluxMaterial"/> for the
		/// operation 'get_FluxMaterial_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterial_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_FluxMaterial_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.set_FluxMaterial"/> for the
		/// operation 'set_FluxMaterial'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_FluxMaterial")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FluxMaterial(int nOid, int nParentId, int nServerId, int? value);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.set_FluxMaterial"/> for the
		/// operation 'set_FluxMaterial_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_FluxMaterial_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_FluxMaterial_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.set_FluxMaterialRef"/> for the
		/// operation 'set_FluxMaterialRef'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_FluxMaterialRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FluxMaterialRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.set_FluxMaterialRef"/> for the
		/// operation 'set_FluxMaterialRef_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_FluxMaterialRef_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_FluxMaterialRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_FluxMaterialRef"/> for the
		/// operation 'get_FluxMaterialRef'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterialRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_FluxMaterialRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_FluxMaterialRef"/> for the
		/// operation 'get_FluxMaterialRef_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterialRef_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long get_FluxMaterialRef_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_DipPlateTypeNi"/> for the
		/// operation 'get_DipPlateTypeNi'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_DipPlateTypeNi")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType get_DipPlateTypeNi(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_DipPlateTypeNi"/> for the
		/// operation 'get_DipPlateTypeNi_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_DipPlateTypeNi_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType get_DipPlateTypeNi_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_DipPlateType"/> for the
		/// operation 'get_DipPlateType'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_DipPlateType")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType get_DipPlateType(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_DipPlateType"/> for the
		/// operation 'get_DipPlateType_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_DipPlateType_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType get_DipPlateType_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.set_DipPlateType"/> for the
		/// operation 'set_DipPlateType'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_DipPlateType")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DipPlateType(int nOid, int nParentId, int nServerId, int? value);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.set_DipPlateType"/> for the
		/// operation 'set_DipPlateType_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_DipPlateType_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_DipPlateType_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.set_DipPlateTypeRef"/> for the
		/// operation 'set_DipPlateTypeRef'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_DipPlateTypeRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DipPlateTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.set_DipPlateTypeRef"/> for the
		/// operation 'set_DipPlateTypeRef_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_DipPlateTypeRef_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_DipPlateTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_DipPlateTypeRef"/> for the
		/// operation 'get_DipPlateTypeRef'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_DipPlateTypeRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_DipPlateTypeRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipFluxDivision.get_DipPlateTypeRef"/> for the
		/// operation 'get_DipPlateTypeRef_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_DipPlateTypeRef_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long get_DipPlateTypeRef_Long(long nOid, long nParentId, long nServerId);
	}
}
#pragma warning restore 1591
