/*
 * Declares the session-bound WCF service contract through which a client creates, reloads, reads
 * and changes a component placement held by the service. Apart from Create, CreateWithInitialData
 * and CreateInitialized, every operation names its target with the same three integers, nOid,
 * nParentId and nServerId, followed by any value or keys, so a client must keep those identifiers
 * for all later calls. Every operation declares SiplaceProInterfaceFault, so service errors reach
 * the client as that typed fault. Each attribute or relation is changed through its own set_
 * operation, one round trip per value.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;
using System.Drawing;

using Cyretix.As.Oib.Common.Client;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using COMPONENTSELECTIONMODE=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentSelectionMode;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required means the contract can only be hosted and called over a binding that
	/// supports sessions. Opening a host or channel with a sessionless binding fails instead of
	/// silently dropping the session.
	/// </summary>
	[ServiceContract(
		Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponentPlacement",
		SessionMode=SessionMode.Required)]
	public interface IComponentPlacement
	{
		/// <summary>
		/// Returns a ComponentPlacement data contract, which reaches the client as a serialized
		/// copy. Changes made later through the setters below are seen only in a copy fetched
		/// afterwards.
		/// </summary>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentPlacement Reload(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Marked Obsolete. AssociationChanged_Int below carries the association as a plain int
		/// instead of an AssociationId. Removing this operation would break clients still bound to
		/// the wire name AssociationChanged.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		/// <summary>
		/// No Name is given, so the wire name is the method name itself, and renaming the method
		/// changes the contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		/// <summary>
		/// Create, CreateWithInitialData and CreateInitialized are the only operations without the
		/// three identifiers. In CreateInitialized, objComponent is a plain int while every other
		/// argument is nullable, so a component value must always be supplied there.
		/// </summary>
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentPlacement Create();
		/// <summary>
		/// Initialize this instance using DataContract
		/// </summary>
		/// <param name="dcInitializeData">DataContract used for initialization</param>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentPlacement CreateWithInitialData(ComponentPlacement dcInitializeData);
		/// <summary>
		/// Like AssociationChanged_Int, this has no Name, so the wire name follows the method name.
		/// inspectionType is passed as a plain int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementPositionInspection GetInspectionData_Int(int nOid, int nParentId, int nServerId, int inspectionType);
		/// <summary>
		/// Each Name string here fixes the wire name separately from the C# method. The method can
		/// be renamed without affecting clients, but editing the Name string breaks every client
		/// built against the old one.
		/// </summary>
		[OperationContract(Name = "set_OffsetY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
		[OperationContract(Name = "set_OffsetX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Differs from get_Component below only by the ReferencePreservingDataContractFormat
		/// attribute. Both take the same identifiers and return a Component.
		/// </summary>
		[OperationContract(Name = "get_ComponentNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Component get_ComponentNi(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_Component")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Component get_Component(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// value is nullable, so a client can send null as well as an integer. set_ComponentRef
		/// below has the same shape, with the argument named nCouplerOid.
		/// </summary>
		[OperationContract(Name = "set_Component")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Component(int nOid, int nParentId, int nServerId, int? value);
		[OperationContract(Name = "set_ComponentRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		/// <summary>
		/// Returns a non-nullable int, although both setters for this relation accept int?.
		/// </summary>
		[OperationContract(Name = "get_ComponentRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ComponentRef(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_Angle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, Color value);
		[OperationContract(Name = "set_Level")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Level(int nOid, int nParentId, int nServerId, int value);
		[OperationContract(Name = "set_CADShape")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CADShape(int nOid, int nParentId, int nServerId, string value);
		[OperationContract(Name = "set_CADDescription")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CADDescription(int nOid, int nParentId, int nServerId, string value);
		[OperationContract(Name = "set_ComponentDescription")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentDescription(int nOid, int nParentId, int nServerId, string value);
		[OperationContract(Name = "set_Transparent")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Transparent(int nOid, int nParentId, int nServerId, bool value);
		[OperationContract(Name = "set_TransparencyLevel")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);
		[OperationContract(Name = "set_TeachPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPosition(int nOid, int nParentId, int nServerId, bool value);
		[OperationContract(Name = "set_PlacementOffset")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementOffset(int nOid, int nParentId, int nServerId, int? value);
		[OperationContract(Name = "set_Glue")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Glue(int nOid, int nParentId, int nServerId, bool value);
		[OperationContract(Name = "set_OpticalCenteringOfTopSide")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OpticalCenteringOfTopSide(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Same pair as get_ComponentNi and get_Component: the two shape getters differ only by the
		/// ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[OperationContract(Name = "get_ComponentShapeNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape get_ComponentShapeNi(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_ComponentShape")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentShape get_ComponentShape(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// As with set_Component, null is a valid value on the wire, and set_ComponentShapeRef
		/// accepts the same nullable shape.
		/// </summary>
		[OperationContract(Name = "set_ComponentShape")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShape(int nOid, int nParentId, int nServerId, int? value);
		[OperationContract(Name = "set_ComponentShapeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShapeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		[OperationContract(Name = "get_ComponentShapeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ComponentShapeRef(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_Omit")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Omit(int nOid, int nParentId, int nServerId, bool value);
		[OperationContract(Name = "set_Exclusive")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Exclusive(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// LocalFiducial and LocalFiducial2 are separate string values with their own getters and
		/// setters. get_LocalFiducialList returns a string array through a third operation.
		/// </summary>
		[OperationContract(Name = "get_LocalFiducial")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_LocalFiducial(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_LocalFiducial")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LocalFiducial(int nOid, int nParentId, int nServerId, string value);
		[OperationContract(Name = "get_LocalFiducial2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_LocalFiducial2(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_LocalFiducial2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LocalFiducial2(int nOid, int nParentId, int nServerId, string value);
		[OperationContract(Name = "get_LocalFiducialList")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string[] get_LocalFiducialList(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_RefDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RefDesignator(int nOid, int nParentId, int nServerId, string value);
		/// <summary>
		/// get_TopHeight has no matching setter in this contract, so clients can only read this
		/// value.
		/// </summary>
		[OperationContract(Name = "get_TopHeight")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TopHeight(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "get_TeachPlacementOffsetX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementOffsetX(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_TeachPlacementOffsetX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementOffsetX(int nOid, int nParentId, int nServerId, double value);
		[OperationContract(Name = "get_TeachPlacementOffsetY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementOffsetY(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_TeachPlacementOffsetY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementOffsetY(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// TeachPlacementAngle and TeachPlacementAngleDegrees are two independent get/set pairs as
		/// far as this contract goes. Nothing here converts between them.
		/// </summary>
		[OperationContract(Name = "get_TeachPlacementAngle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementAngle(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_TeachPlacementAngle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementAngle(int nOid, int nParentId, int nServerId, double value);
		[OperationContract(Name = "get_TeachPlacementAngleDegrees")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_TeachPlacementAngleDegrees(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "set_TeachPlacementAngleDegrees")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TeachPlacementAngleDegrees(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// The AlternativeComponents operations edit a collection one call at a time. Add sends a
		/// nullable int, Remove takes nIndex, Clear takes no value, and Swap and Move take two int
		/// keys each. The contract offers no batch form, so a series of edits is not applied as one
		/// step.
		/// </summary>
		[OperationContract(Name = "AlternativeComponentsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsAdd(int nOid, int nParentId, int nServerId, int? value);
		[OperationContract(Name = "AlternativeComponentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsRemove(int nOid, int nParentId, int nServerId, int nIndex);
		[OperationContract(Name = "AlternativeComponentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsClear(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "AlternativeComponentsSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
		[OperationContract(Name = "AlternativeComponentsMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AlternativeComponentsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
		/// <summary>
		/// InspectionTypes_Int entries are addressed by key1. Add sends the key with a nullable
		/// value1, Remove needs only the key, and Clear takes neither.
		/// </summary>
		[OperationContract(Name = "InspectionTypes_IntAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);
		[OperationContract(Name = "InspectionTypes_IntRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntRemove(int nOid, int nParentId, int nServerId, int key1);
		[OperationContract(Name = "InspectionTypes_IntClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionTypes_IntClear(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Initialize this instance using individual attributes
		/// </summary>
		/// <param name="dOffsetY">Initialization value of the OffsetY attribute</param>
		/// <param name="dOffsetX">Initialization value of the OffsetX attribute</param>
		/// <param name="objComponent">Initialization value of the Component relation</param>
		/// <param name="dAngle">Initialization value of the Angle attribute</param>
		/// <param name="objColor">Initialization value of the Color attribute</param>
		/// <param name="nLevel">Initialization value of the Level attribute</param>
		/// <param name="strCADShape">Initialization value of the CADShape attribute</param>
		/// <param name="strCADDescription">Initialization value of the CADDescription attribute</param>
		/// <param name="strComponentDescription">Initialization value of the ComponentDescription attribute</param>
		/// <param name="bTransparent">Initialization value of the Transparent attribute</param>
		/// <param name="nTransparencyLevel">Initialization value of the TransparencyLevel attribute</param>
		/// <param name="bOmit">Initialization value of the Omit attribute</param>
		/// <param name="bExclusive">Initialization value of the Exclusive attribute</param>
		/// <param name="strRefDesignator">Initialization value of the RefDesignator attribute</param>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentPlacement CreateInitialized(double? dOffsetY, double? dOffsetX, int objComponent, double? dAngle, Color? objColor, int? nLevel, string strCADShape, string strCADDescription, string strComponentDescription, bool? bTransparent, int? nTransparencyLevel, bool? bOmit, bool? bExclusive, string strRefDesignator);
		/// <summary>
		/// get_Omit, get_Exclusive and get_RefDesignator read back the values written by set_Omit,
		/// set_Exclusive and set_RefDesignator above.
		/// </summary>
		[OperationContract(Name="get_Omit")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Omit(int nOid, int nParentId, int nServerId);
		[OperationContract(Name="get_Exclusive")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Exclusive(int nOid, int nParentId, int nServerId);
		[OperationContract(Name="get_RefDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_RefDesignator(int nOid, int nParentId, int nServerId);
	}
}
