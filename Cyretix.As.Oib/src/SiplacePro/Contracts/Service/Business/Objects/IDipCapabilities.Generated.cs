#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// WCF interface <see cref="IDipCapabilities"/> for the type 'DipCapabilities'.
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://oib.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ID" +
	    "ipCapabilities", SessionMode=global::System.ServiceModel.SessionMode.Required)]
	public interface IDipCapabilities : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.Reload"/> for the operation
		/// 'Reload'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipCapabilities Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.Reload"/> for the operation
		/// 'Reload_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipCapabilities Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.AssociationChanged"/> for the
		/// operation 'AssociationChanged'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.AssociationChanged"/> for the
		/// operation 'AssociationChanged (Int)'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.AssociationChanged"/> for the
		/// operation 'AssociationChanged_Int_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.Create"/> for the operation
		/// 'Create'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Create")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipCapabilities Create();

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.CreateWithInitialData"/> for
		/// the operation 'CreateWithInitialData'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipCapabilities CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipCapabilities dcInitializeData);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.SupportedPlateSpecies"/> for
		/// the operation 'set_SupportedPlateSpecies'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_SupportedPlateSpecies")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SupportedPlateSpecies(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.SupportedPlateSpecies"/> for
		/// the operation 'set_SupportedPlateSpecies_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_SupportedPlateSpecies_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_SupportedPlateSpecies_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.MaximumCavityDepthCount"/>
		/// for the operation 'set_MaximumCavityDepthCount'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_MaximumCavityDepthCount")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_MaximumCavityDepthCount(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// WCF OperationContract <see cref="DipCapabilities.MaximumCavityDepthCount"/>
		/// for the operation 'set_MaximumCavityDepthCount_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_MaximumCavityDepthCount_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_MaximumCavityDepthCount_Long(long nOid, long nParentId, long nServerId, int value);
	}
}
#pragma warning restore 1591
