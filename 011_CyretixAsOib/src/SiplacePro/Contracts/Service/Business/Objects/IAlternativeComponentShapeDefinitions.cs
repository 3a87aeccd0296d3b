/*
 * Declares a session-bound WCF service contract for alternative component shape definitions,
 * addressed by the nOid, nParentId, nServerId triple. Beyond the common Reload, Create and
 * association-change operations, it adds and removes alternative shapes and selection rules. A
 * rule pairs an int tag with a string value. The contract can also check a candidate rule for
 * uniqueness, set the selection mode and the use-alternatives flag, and edit the
 * AlternativeComponentShapes collection by key. Shapes always travel as nullable int, never as
 * data contracts.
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
	    Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAlternativeComponentShapeDefinitions")]
    public interface IAlternativeComponentShapeDefinitions
    {
		[OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponentShapeDefinitions Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponentShapeDefinitions Create();

		[OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponentShapeDefinitions CreateWithInitialData(AlternativeComponentShapeDefinitions dcInitializeData);

		/// <summary>
		/// AddAlternative and AddAlternative2_Int have no explicit Name, so their method names are
		/// their wire names; both return a bool.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool AddAlternative(int nOid, int nParentId, int nServerId, int? shapeToAdd);

		/// <summary>
		/// The 2_Int variant also carries an int tag and a string value together with the shape.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool AddAlternative2_Int(int nOid, int nParentId, int nServerId, int? shapeToAdd, int tag, string value);

		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool RemoveAlternative(int nOid, int nParentId, int nServerId, int? shapeToRemove);

		/// <summary>
		/// Unlike the bool-returning add and remove calls, this returns an
		/// AlternativeComponentShapeSelectionRule data contract.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		AlternativeComponentShapeSelectionRule AddSelectionRule_Int(int nOid, int nParentId, int nServerId, int? shapeTarget, int tag, string value);

		/// <summary>
		/// Removal names a rule by shape and tag only; no string value is passed.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool RemoveSelectionRule_Int(int nOid, int nParentId, int nServerId, int? shape, int tag);

		/// <summary>
		/// WCF sends the out parameter compShape back in the reply message along with the bool
		/// result. The check itself takes only a tag and a value, no shape.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool CheckIfNewSelectionRuleIsUnique_Int(int nOid, int nParentId, int nServerId, int tag, string value, out ComponentShape compShape);

		/// <summary>
		/// The selection mode crosses the wire as int, so any int value reaches the service
		/// unchecked by serialization.
		/// </summary>
		[OperationContract(Name = "set_AlternativeSelectionMode_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AlternativeSelectionMode_Int(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name = "set_UseAlternatives")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseAlternatives(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// The three collection operations differ in what they pass: Add sends a nullable key and
		/// value pair, Remove sends a key only, and Clear sends neither.
		/// </summary>
		[OperationContract(Name = "AlternativeComponentShapesAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AlternativeComponentShapesAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

		[OperationContract(Name = "AlternativeComponentShapesRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AlternativeComponentShapesRemove(int nOid, int nParentId, int nServerId, int? key1);

		[OperationContract(Name = "AlternativeComponentShapesClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AlternativeComponentShapesClear(int nOid, int nParentId, int nServerId);
	}

	#endregion
	
}
