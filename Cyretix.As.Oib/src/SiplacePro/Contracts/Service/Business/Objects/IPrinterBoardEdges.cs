/*
 * WCF service contract for the PrinterBoardEdges object, addressed by the same three ids (OID,
 * parent id, server id) as a single edge. It offers reload, association-change notification and
 * creation, each declaring SiplaceProInterfaceFault as its fault. Unlike IPrinterBoardEdge, it has
 * no property setters.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The Namespace value fixes this contract's identity on the wire. SessionMode.Required needs a
	/// binding that supports sessions.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoardEdges", SessionMode=System.ServiceModel.SessionMode.Required)]

	public interface IPrinterBoardEdges : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		
		/// <summary>
		/// Obsolete int-id form. Reload_Long takes the same three ids as long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="Reload")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdges Reload(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name = "Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdges Reload_Long(long nOid, long nParentId, long nServerId);

		
		/// <summary>
		/// Obsolete with no message, and takes aid as an AssociationId.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// No explicit Name, so renaming the method changes the wire operation. Here aid is a plain
        /// int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the ids are widened to long; aid stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		
		/// <summary>
		/// Needs no ids and returns a new PrinterBoardEdges data object.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="Create")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdges Create();

		
		/// <summary>
		/// Takes a PrinterBoardEdges data object as its starting data and returns a
		/// PrinterBoardEdges.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdges CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardEdges dcInitializeData);
	}
}
#pragma warning restore 1591
