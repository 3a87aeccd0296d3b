/*
 * Declares three session-bound WCF service contracts through which a client reads and edits grid
 * package types, grid panels and grid panel types held by a server. Every operation except Create
 * and CreateWithInitialData names its target object by the triple nOid, nParentId, nServerId, so a
 * caller must already hold that triple before any get_ or set_ call. Each operation declares
 * SiplaceProInterfaceFault as its fault contract, so server-side errors can reach the client as
 * that typed fault. The interfaces fix only the wire shape of each call; what a value means and
 * how it is checked is decided by the service that implements them.
 */
using System;
using System.ServiceModel;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Configuration.Startup;
using Cyretix.As.Oib.SiplacePro.Contracts.Configuration.Job;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Instructions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.Configuration.Job;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.Configuration.Startup;
using Cyretix.As.Oib.SiplacePro.Contracts.Instructions;
using Cyretix.As.Oib.Common.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.Common.ServiceModel.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF refuse to open this contract over a binding without session
	/// support, and all calls through one client channel share that session. The Namespace
	/// qualifies every message of the contract, so changing it breaks existing clients even when
	/// the C# signatures stay the same.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridPackageType")]
	public interface IGridPackageType
	{
		/// <summary>
		/// Returns the object named by the triple as a GridPackageType data contract deserialized
		/// on the client.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "Reload")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType Reload(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Marked Obsolete, so C# callers get a compiler warning, yet it stays a live operation
		/// under the wire name AssociationChanged. AssociationChanged_Int below carries the same
		/// triple with the association passed as a plain int instead of an AssociationId.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
		/// <summary>
		/// No Name is given here, so WCF uses the method name AssociationChanged_Int as the
		/// operation name; renaming this method changes the wire contract, unlike the members with
		/// an explicit Name. The two names must stay distinct, because WCF rejects a contract with
		/// two operations of the same name.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		/// <summary>
		/// Takes no object triple, unlike every other operation in this contract, and returns the
		/// new object as a GridPackageType data contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "Create")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType Create();
		/// <summary>
		/// Sends a whole GridPackageType as dcInitializeData with the request; the explicit Name
		/// keeps it a separate wire operation from Create.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateWithInitialData")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType dcInitializeData);
		/// <summary>
		/// Setters take the object triple plus the new value. Because the wire name is pinned by
		/// Name, renaming the C# method alone does not change what clients call. This contract
		/// offers no get_Name operation.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Name")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Name(int nOid, int nParentId, int nServerId, string value);
		/// <summary>
		/// OffsetX and OffsetY are set by separate calls; nothing in this contract sets both in one
		/// message, so moving an object takes two round trips.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_OffsetX")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_OffsetY")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// set_Angle and set_AngleDegrees are two separate operations that both take a double; the
		/// contract does not relate them, so check the implementation before assuming one converts
		/// to the other.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Angle")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// System.Drawing.Color travels as a serialized struct, so both client and service need
		/// System.Drawing available.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Color")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_Transparent")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Transparent(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// The contract places no range on this int; any int value is a valid message.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_TransparencyLevel")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Returns the same PlacementList type as get_PlacementList; as far as the contract shows,
		/// the two differ only in the ReferencePreservingDataContractFormat attribute and the wire
		/// name. Pick the form whose serialization the client is built to read.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_PlacementListNi")]
		[ReferencePreservingDataContractFormat]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "get_PlacementList")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Takes a nullable int rather than a PlacementList, so the association is set by an
		/// identifier instead of by sending the object, and a null can be carried in the message.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_PlacementList")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PlacementList(int nOid, int nParentId, int nServerId, int? value);
		/// <summary>
		/// A second setter for the same association, taking an int? named nCouplerOid.
		/// get_PlacementListRef returns a non-nullable int, so a reader cannot receive null back
		/// from it even though null can be sent here.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_PlacementListRef")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PlacementListRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		[System.ServiceModel.OperationContractAttribute(Name = "get_PlacementListRef")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_PlacementListRef(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Write-only through this contract; there is no get_Omit.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Omit")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Omit(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Exchanges the designator as a single char; get_RefDesignatorCharAsString and
		/// set_RefDesignatorCharAsString exchange it as a string instead.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_RefDesignator")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		char get_RefDesignator(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "set_RefDesignator")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_RefDesignator(int nOid, int nParentId, int nServerId, char value);
		[System.ServiceModel.OperationContractAttribute(Name = "get_RefDesignatorCharAsString")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		string get_RefDesignatorCharAsString(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// The contract does not restrict this string to one character; how an empty or longer
		/// string is handled is left to the service.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_RefDesignatorCharAsString")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_RefDesignatorCharAsString(int nOid, int nParentId, int nServerId, string value);
		/// <summary>
		/// The AngleDegrees pair is the only angle on IGridPackageType that can be read back;
		/// set_Angle has no matching getter.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_AngleDegrees")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		double get_AngleDegrees(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "set_AngleDegrees")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_AngleDegrees(int nOid, int nParentId, int nServerId, double value);
	}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Same session and namespace rules as IGridPackageType apply; the Reload, AssociationChanged
	/// and Create members follow the same pattern but return or accept GridPanel.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridPanel")]
	public interface IGridPanel
	{
		[System.ServiceModel.OperationContractAttribute(Name = "Reload")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel Reload(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
		/// <summary>
		/// Wire name defaults to AssociationChanged_Int, as on IGridPackageType; keep it distinct
		/// from the obsolete AssociationChanged.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		[System.ServiceModel.OperationContractAttribute(Name = "Create")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel Create();
		/// <summary>
		/// Sends a whole GridPanel as dcInitializeData; only Create and this call work without an
		/// object triple.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateWithInitialData")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel dcInitializeData);
		/// <summary>
		/// Angle, OffsetX and OffsetY are write-only here; IGridPanel has no getters for them.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Angle")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_OffsetX")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_OffsetY")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_Omit")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Omit(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Returns a GridPanelType, the type served by IGridPanelType below, so a panel is linked
		/// to a panel type; the Ni and plain getters pair up as they do for PlacementList,
		/// differing in the reference-preserving attribute.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_PanelTypeNi")]
		[ReferencePreservingDataContractFormat]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType get_PanelTypeNi(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "get_PanelType")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType get_PanelType(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Sets the panel-type link by a nullable int identifier rather than by sending a
		/// GridPanelType.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_PanelType")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PanelType(int nOid, int nParentId, int nServerId, int? value);
		/// <summary>
		/// Second setter for the panel-type link, keyed by nCouplerOid; its getter get_PanelTypeRef
		/// returns a plain int, so null cannot come back.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_PanelTypeRef")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PanelTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		[System.ServiceModel.OperationContractAttribute(Name = "get_PanelTypeRef")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_PanelTypeRef(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Boolean flag, write-only through this contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_CountAsAssembledPCB")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_CountAsAssembledPCB(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// The inkspot is exchanged as a FiducialPlacement, not as a dedicated type, and follows
		/// the same Ni, plain, set and Ref pattern as the panel type.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_InkspotNi")]
		[ReferencePreservingDataContractFormat]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkspotNi(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "get_Inkspot")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_Inkspot(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Nullable int identifier, so a null can be sent; the returned FiducialPlacement from
		/// get_Inkspot is the only typed view.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Inkspot")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Inkspot(int nOid, int nParentId, int nServerId, int? value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_InkspotRef")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_InkspotRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		[System.ServiceModel.OperationContractAttribute(Name = "get_InkspotRef")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_InkspotRef(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Only IGridPanel offers an OffsetZ; IGridPackageType sets X and Y offsets only.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_OffsetZ")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Unlike IGridPackageType, a panel's name can be both read and written here.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_Name")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		string get_Name(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "set_Name")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Name(int nOid, int nParentId, int nServerId, string value);
		/// <summary>
		/// No set_Height exists in this contract, so Height can only be read through it.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_Height")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		double get_Height(int nOid, int nParentId, int nServerId);
	}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Same session and namespace rules as the other two contracts; this one also manages the
	/// collection of package types placed in the grid.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridPanelType")]
	public interface IGridPanelType
	{
		[System.ServiceModel.OperationContractAttribute(Name = "Reload")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType Reload(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
		/// <summary>
		/// Wire name defaults to AssociationChanged_Int because no Name is given.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		[System.ServiceModel.OperationContractAttribute(Name = "Create")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType Create();
		[System.ServiceModel.OperationContractAttribute(Name = "CreateWithInitialData")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType dcInitializeData);
		/// <summary>
		/// No Name is set, so the wire name is GetPackage. The three out parameters become parts of
		/// the reply, so one call returns the package type and its X and Y offsets for the cell at
		/// lRow and lColumn; the contract gives no bounds for these, and get_Rows and get_Columns
		/// report the counts a caller can check against first.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void GetPackage(int nOid, int nParentId, int nServerId, int lRow, int lColumn, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType packageType, out double dOffsetX, out double dOffsetY);
		/// <summary>
		/// Row and column pitch are set separately and cannot be read back through this contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_RowPitch")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_RowPitch(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_ColumnPitch")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_ColumnPitch(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// System.Drawing.Color is serialized as a struct, so both ends need System.Drawing.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Color")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
		/// <summary>
		/// PackageSizeX and PackageSizeY are write-only here, while SizeX and SizeY further down
		/// are read-only; the contract does not relate the two pairs.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_PackageSizeX")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PackageSizeX(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_PackageSizeY")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PackageSizeY(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Takes a plain int rather than a typed value, so the message carries only an integer and
		/// the contract does not limit which integers are meaningful.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_CorrectionMethod_Int")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_CorrectionMethod_Int(int nOid, int nParentId, int nServerId, int value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_Transparent")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Transparent(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Any int passes the contract; a range, if any, is enforced by the service.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_TransparencyLevel")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Like set_CorrectionMethod_Int, the shape travels as a bare int with no range in the
		/// contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Shape_Int")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Shape_Int(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// OutlineSizeX and OutlineSizeY are set one axis per call and have no getters here.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_OutlineSizeX")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OutlineSizeX(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_OutlineSizeY")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_OutlineSizeY(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// The package array offset is also set one axis per call; no operation in this contract
		/// reads it back.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_PackageArrayOffsetX")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PackageArrayOffsetX(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "set_PackageArrayOffsetY")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_PackageArrayOffsetY(int nOid, int nParentId, int nServerId, double value);
		[System.ServiceModel.OperationContractAttribute(Name = "get_Name")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		string get_Name(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Name is the one property of IGridPanelType exposed through both a getter and a setter.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Name")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Name(int nOid, int nParentId, int nServerId, string value);
		/// <summary>
		/// SizeX and SizeY are read-only here; no operation sets them directly.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_SizeX")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		double get_SizeX(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "get_SizeY")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		double get_SizeY(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Rows and Columns are read-only; no operation here sets the row or column count.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_Rows")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_Rows(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContractAttribute(Name = "get_Columns")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_Columns(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Adds an entry to a collection keyed by a char, the same type IGridPackageType uses for
		/// RefDesignator, with a nullable int value. The contract says nothing about duplicate
		/// keys.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "PackageTypesAdd")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void PackageTypesAdd(int nOid, int nParentId, int nServerId, char key1, int? value1);
		/// <summary>
		/// Removes by key alone; the value is not needed to identify the entry.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "PackageTypesRemove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void PackageTypesRemove(int nOid, int nParentId, int nServerId, char key1);
		/// <summary>
		/// Empties the collection in one call; replacing the whole set takes a Clear followed by
		/// one PackageTypesAdd per entry, each a separate round trip in the session.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "PackageTypesClear")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void PackageTypesClear(int nOid, int nParentId, int nServerId);
	}
}
