/*
 * Declares a session-bound WCF service contract for alternative component shape description
 * objects, addressed by the nOid, nParentId, nServerId triple. Next to Reload, Create and the
 * association-change pair, it edits the SelectionRules collection. Add passes a rule as a nullable
 * int. Remove, Swap and Move address entries by plain int index or key, not by rule. Every
 * operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;

	#region Service Contract

	/// <summary>
	/// A session-capable binding is required, and the Namespace string is part of the wire
	/// identity, so changing it breaks clients.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, 
	    Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAlternativeComponentShapeDescription")]
    public interface IAlternativeComponentShapeDescription
    {
		[OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponentShapeDescription Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Obsolete only warns compiled callers; the operation stays on the wire under its explicit
		/// Name.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponentShapeDescription Create();

		[OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponentShapeDescription CreateWithInitialData(AlternativeComponentShapeDescription dcInitializeData);

		/// <summary>
		/// Adds by a nullable int value, while SelectionRulesRemove takes a non-nullable nIndex, so
		/// a client must know a rule's index to remove it.
		/// </summary>
		[OperationContract(Name = "SelectionRulesAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesAdd(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name = "SelectionRulesRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesRemove(int nOid, int nParentId, int nServerId, int nIndex);

		[OperationContract(Name = "SelectionRulesClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesClear(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Swap and Move take int keys rather than rule values: Swap names two entries, and Move
		/// names a source and a target key.
		/// </summary>
		[OperationContract(Name = "SelectionRulesSwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

		[OperationContract(Name = "SelectionRulesMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
	}

	#endregion
	
}
