#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// WCF interface <see cref="IDipAreaRect"/> for the type 'DipAreaRect'.
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://oib.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ID" +
	    "ipAreaRect", SessionMode=global::System.ServiceModel.SessionMode.Required)]
	public interface IDipAreaRect : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.Reload"/> for the operation
		/// 'Reload'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.Reload"/> for the operation
		/// 'Reload_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.AssociationChanged"/> for the
		/// operation 'AssociationChanged'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.AssociationChanged"/> for the
		/// operation 'AssociationChanged (Int)'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.AssociationChanged"/> for the
		/// operation 'AssociationChanged_Int_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.Create"/> for the operation
		/// 'Create'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Create")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect Create();

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.CreateWithInitialData"/> for the
		/// operation 'CreateWithInitialData'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRect dcInitializeData);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.OffsetX"/> for the operation
		/// 'set_OffsetX'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.OffsetX"/> for the operation
		/// 'set_OffsetX_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.OffsetY"/> for the operation
		/// 'set_OffsetY'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.OffsetY"/> for the operation
		/// 'set_OffsetY_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.SizeX"/> for the operation
		/// 'set_SizeX'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SizeX(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.SizeX"/> for the operation
		/// 'set_SizeX_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_SizeX_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.SizeY"/> for the operation
		/// 'set_SizeY'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_SizeY")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SizeY(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.SizeY"/> for the operation
		/// 'set_SizeY_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_SizeY_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.Color"/> for the operation
		/// 'set_Color'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Color")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Color(int nOid, int nParentId, int nServerId, global::System.Drawing.Color value);

		/// <summary>
		/// WCF OperationContract <see cref="DipAreaRect.Color"/> for the operation
		/// 'set_Color_Long'.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Color_Long(long nOid, long nParentId, long nServerId, global::System.Drawing.Color value);
	}
}
#pragma warning restore 1591
