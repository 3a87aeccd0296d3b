/*
 * Defines a session-bound WCF service contract for reading and changing a cluster recipe, with one
 * property or action per operation. Apart from Create, CreateWithInitialData and
 * CreateInitialized, every operation names its target with the same three integers (nOid,
 * nParentId, nServerId), so a client keeps that triple and passes it unchanged to each getter and
 * setter. Several settings come in pairs: an obsolete overload typed with an enum, and an _Int
 * overload taking the raw integer, each under its own wire name. Every operation declares the same
 * typed fault, SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF reject any binding that cannot carry a session, so this
	/// contract only works over session-capable bindings. No Name is set here, so the contract name
	/// is the interface name. That name, together with the namespace and each operation's Name,
	/// forms the SOAP action, so renaming the interface or changing an operation Name breaks
	/// existing clients.
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IClusterRecipe", SessionMode=global::System.ServiceModel.SessionMode.Required)]
	public interface IClusterRecipe
	{
		/// <summary>
		/// Returns the recipe identified by the triple as a ClusterRecipe data contract. Because of
		/// the FaultContract, a service-side SiplaceProInterfaceFault reaches the client as
		/// FaultException&lt;SiplaceProInterfaceFault&gt; rather than as a generic fault.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe Reload(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// Marked obsolete, so calling it compiles with a warning. It keeps the wire name
		/// AssociationChanged and takes an AssociationId value, while AssociationChanged_Int below
		/// carries the same argument as a plain int.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.ObsoleteAttribute()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
		
		/// <summary>
		/// No Name is given, so the wire operation name is the method name AssociationChanged_Int
		/// itself, and renaming this method changes the contract. Like every void operation here it
		/// is not one-way, so the caller waits for the reply and still receives any fault.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		
		/// <summary>
		/// Takes no ids and no data; the caller gets the new recipe back as a ClusterRecipe data
		/// contract.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="Create")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe Create();
		
		/// <summary>
		/// Sends a whole ClusterRecipe data contract as the starting values instead of setting
		/// properties one call at a time, and returns the created recipe.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe dcInitializeData);
		
		/// <summary>
		/// Has the same parameters and return type as get_BoardRef below; the only difference is
		/// the extra ReferencePreservingDataContractFormatAttribute, and the two have separate wire
		/// names.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_BoardRefNi")]
		[global::Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board get_BoardRefNi(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// Returns a Board data contract for the recipe named by the triple; get_BoardRefRef takes
		/// the same inputs but returns an int.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_BoardRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board get_BoardRef(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// The value is Nullable&lt;int&gt;, so a client can send null as well as a number.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_BoardRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_BoardRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
		
		/// <summary>
		/// Takes its Nullable&lt;int&gt; under the name nCouplerOid, whereas set_BoardRef calls it
		/// value. Both have the same signature but are distinct operations with distinct wire
		/// names.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_BoardRefRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_BoardRefRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> nCouplerOid);
		
		/// <summary>
		/// This getter returns a non-nullable int, so it never yields null, even though the
		/// matching setter accepts null.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_BoardRefRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_BoardRefRef(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// The Board2 operations, from here to get_Board2RefRef, repeat the Board ones with the
		/// same parameters, return types and attributes, under their own wire names.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="get_Board2RefNi")]
		[global::Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board get_Board2RefNi(int nOid, int nParentId, int nServerId);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="get_Board2Ref")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board get_Board2Ref(int nOid, int nParentId, int nServerId);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Board2Ref")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Board2Ref(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Board2RefRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Board2RefRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> nCouplerOid);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="get_Board2RefRef")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_Board2RefRef(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// Orientation, side and conveyor lane are each set through two operations. The _Int form
		/// takes the raw integer; the obsolete form takes BoardOrientation, BoardSide or
		/// ConveyorLaneType, so only the _Int forms compile without the obsolete warning.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_BoardOrientation_Int")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_BoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_BoardOrientation")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.ObsoleteAttribute()]
		void set_BoardOrientation(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Board2Orientation_Int")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Board2Orientation_Int(int nOid, int nParentId, int nServerId, int value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Board2Orientation")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.ObsoleteAttribute()]
		void set_Board2Orientation(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_BoardSide_Int")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_BoardSide_Int(int nOid, int nParentId, int nServerId, int value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_BoardSide")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.ObsoleteAttribute()]
		void set_BoardSide(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Board2Side_Int")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Board2Side_Int(int nOid, int nParentId, int nServerId, int value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Board2Side")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.ObsoleteAttribute()]
		void set_Board2Side(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide value);
		
		/// <summary>
		/// set_LotSize pairs with get_LotSize further down, while LotSizeBoards and
		/// LotSizeAssembledPCBs each have their own get and set. This contract defines no link
		/// between the three.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_LotSize")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_LotSize(int nOid, int nParentId, int nServerId, int value);
		
		/// <summary>
		/// The string goes over as is; the contract sets no length limit and does not forbid null.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Name")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Name(int nOid, int nParentId, int nServerId, string value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane_Int")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_ConveyorLane_Int(int nOid, int nParentId, int nServerId, int value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.ObsoleteAttribute()]
		void set_ConveyorLane(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType value);
		
		/// <summary>
		/// Combined length and width travel as double values, and the contract sets no range or
		/// unit for them.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_CombinedBoardLength")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_CombinedBoardLength(int nOid, int nParentId, int nServerId, double value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_CombinedBoardWidth")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_CombinedBoardWidth(int nOid, int nParentId, int nServerId, double value);
		
		/// <summary>
		/// There is no get_Omit here, and likewise no getter for name, orientation, side, lane or
		/// combined size. These values can only be written through dedicated operations, not read
		/// back that way.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Omit")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Omit(int nOid, int nParentId, int nServerId, bool value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="get_LotSizeBoards")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_LotSizeBoards(int nOid, int nParentId, int nServerId);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_LotSizeBoards")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_LotSizeBoards(int nOid, int nParentId, int nServerId, int value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="get_LotSizeAssembledPCBs")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_LotSizeAssembledPCBs(int nOid, int nParentId, int nServerId);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_LotSizeAssembledPCBs")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_LotSizeAssembledPCBs(int nOid, int nParentId, int nServerId, int value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="get_LotSize")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_LotSize(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// Obsolete creation path that passes each initial value as a separate argument.
		/// objBoardRef and objBoard2Ref are plain int and must be given, while every other argument
		/// is nullable and may be null.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.ObsoleteAttribute()]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe CreateInitialized(int objBoardRef, int objBoard2Ref, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation> objBoardOrientation, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation> objBoard2Orientation, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide> objBoardSide, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide> objBoard2Side, global::System.Nullable<int> nLotSize, string strName, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType> objConveyorLane, global::System.Nullable<double> dCombinedBoardLength, global::System.Nullable<double> dCombinedBoardWidth);
	}
}
