#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// WCF interface <see cref="IDipAreaRound"/> for the type 'DipAreaRound'.
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://oib.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ID" +
	    "ipAreaRound", SessionMode=global::System.ServiceModel.SessionMode.Required)]
	public interface IDipAreaRound : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.Reload"/> for the operation
		/// 'Reload'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.Reload"/> for the operation
		/// 'Reload_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.AssociationChanged"/> for the
		/// operation 'AssociationChanged'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.AssociationChanged"/> for the
		/// operation 'AssociationChanged (Int)'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.AssociationChanged"/> for the
		/// operation 'AssociationChanged_Int_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.Create"/> for the operation
		/// 'Create'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Create")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound Create();

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.CreateWithInitialData"/> for the
		/// operation 'CreateWithInitialData'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound dcInitializeData);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.FluxThickness"/> for the
		/// operation 'set_FluxThickness'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_FluxThickness")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FluxThickness(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.FluxThickness"/> for the
		/// operation 'set_FluxThickness_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_FluxThickness_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_FluxThickness_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.Diameter"/> for the operation
		/// 'set_Diameter'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Diameter")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Diameter(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.Diameter"/> for the operation
		/// 'set_Diameter_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Diameter_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Diameter_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.Color"/> for the operation
		/// 'set_Color'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Color")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Color(int nOid, int nParentId, int nServerId, global::System.Drawing.Color value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRound.Color"/> for the operation
		/// 'set_Color_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Color_Long(long nOid, long nParentId, long nServerId, global::System.Drawing.Color value);
	}
}
#pragma warning restore 1591
