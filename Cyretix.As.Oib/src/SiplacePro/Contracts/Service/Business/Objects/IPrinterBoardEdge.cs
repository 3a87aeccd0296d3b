/*
 * WCF service contract for a single printer-board edge object. Existing edges are addressed by
 * three ids together: the object's own OID, a parent id and a server id. Reload and the
 * association-change operation come in obsolete int form and long form, while creation and the two
 * property setters exist in one form only. Every operation declares SiplaceProInterfaceFault as
 * its fault.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The Namespace value is part of the wire contract. SessionMode.Required needs a binding that
	/// supports sessions.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoardEdge", SessionMode=System.ServiceModel.SessionMode.Required)]

	public interface IPrinterBoardEdge : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		
		/// <summary>
		/// Obsolete int form. All three ids are ints here and are all widened to long in
		/// Reload_Long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="Reload")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdge Reload(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name = "Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdge Reload_Long(long nOid, long nParentId, long nServerId);

		
		/// <summary>
		/// The aid argument is typed as AssociationId. The attribute is marked obsolete with no
		/// message.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// The attribute sets no Name, so the method name is the wire name. Here aid is passed as a
        /// plain int instead of an AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the three ids are widened to long; aid stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		
		/// <summary>
		/// Takes no arguments and needs no ids.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="Create")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdge Create();

		
		/// <summary>
		/// Takes a PrinterBoardEdge data object as its starting data and returns a
		/// PrinterBoardEdge.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdge CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdge dcInitializeData);

        /// <summary>
        /// Setters exist only in long form. They take the same id triple as Reload_Long, followed
        /// by the new value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "set_ClosestPadDistance_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ClosestPadDistance_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Same id triple and value pattern as set_ClosestPadDistance_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "set_SqueegeeStop_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SqueegeeStop_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
#pragma warning restore 1591
