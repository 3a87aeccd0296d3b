/*
 * Declares a session-bound WCF service contract for a single alternative component shape selection
 * rule, addressed by the nOid, nParentId, nServerId triple. Besides Reload, Create and the
 * association-change pair, it sets the rule's tag as an int and its value as a string, and reads a
 * tag translation as a string. Every operation declares SiplaceProInterfaceFault as its typed
 * fault.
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
	/// identity.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, 
	    Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAlternativeComponentShapeSelectionRule")]
    public interface IAlternativeComponentShapeSelectionRule
    {
		[OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponentShapeSelectionRule Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Obsolete only warns compiled callers; AssociationChanged_Int passes the association as a
		/// plain int.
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
        AlternativeComponentShapeSelectionRule Create();

		[OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponentShapeSelectionRule CreateWithInitialData(AlternativeComponentShapeSelectionRule dcInitializeData);

		/// <summary>
		/// The tag crosses the wire as int, so serialization does not limit it to the members of
		/// any enum.
		/// </summary>
		[OperationContract(Name = "set_Tag_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Tag_Int(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// The value is a plain string, so a null reference can also be sent.
		/// </summary>
		[OperationContract(Name = "set_Value")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Value(int nOid, int nParentId, int nServerId, string value);

		/// <summary>
		/// The contract's only getter. It has no matching setter, so the translation can only be
		/// read through it.
		/// </summary>
		[OperationContract(Name = "get_TagTranslation")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_TagTranslation(int nOid, int nParentId, int nServerId);
	}

	#endregion
	
}
