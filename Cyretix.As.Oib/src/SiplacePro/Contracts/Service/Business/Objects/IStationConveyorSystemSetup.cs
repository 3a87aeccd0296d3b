/*
 * Declares the WCF service contract that a client uses to create, reload and edit a station
 * conveyor system setup held on the server. Every operation except the three create calls
 * addresses one object by the triple of object id, parent id and server id. Most operations come
 * in an obsolete form with int ids and a current form with long ids, and each form has its own
 * wire name. Because the contract requires a session, calls made through one channel share that
 * session, and this includes the inherited IChannelPing operations. Failures reach the client as
 * SiplaceProInterfaceFault.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The namespace URI is part of the wire contract, so changing it breaks existing clients even
	/// when every method signature stays the same. SessionMode.Required means the binding must
	/// support sessions, or the service cannot be hosted with it.
	/// </summary>
	[ServiceContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationConveyorSystemSetup", SessionMode = SessionMode.Required)]
	public interface IStationConveyorSystemSetup : IChannelPing
	{
		/// <returns>StationConveyorSystemSetup</returns>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup CreateInitialized(double? dConveyorClearanceUnderBoard, StationPlacementMode? objPlacementMode);

		/// <returns>StationConveyorSystemSetup</returns>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup Reload(int nOid, int nParentId, int nServerId);

		/// <returns>StationConveyorSystemSetup</returns>
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// This obsolete form with int ids passes the association as AssociationId.
		/// AssociationChanged_Int carries the same id as a plain int, and
		/// AssociationChanged_Int_Long is the only variant not marked obsolete.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>
		/// The explicit Name fixes what clients call on the wire, because WCF rejects two
		/// operations with the same name in one contract. Renaming the C# method therefore leaves
		/// existing clients working as long as Name stays unchanged.
		/// </summary>
		[OperationContract(Name = "AssociationChanged_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// This is the same notification with 64-bit ids. A caller holding an id above
		/// Int32.MaxValue (2147483647) can only use this form, since the int variants cannot carry
		/// such a value.
		/// </summary>
		[OperationContract(Name="AssociationChanged_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// This is one of the two current create operations, and it takes no initial values at all.
		/// CreateWithInitialData takes a whole data object instead, and the obsolete
		/// CreateInitialized takes only a nullable clearance and placement mode.
		/// </summary>
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup Create();

		/// <returns>StationConveyorSystemSetup</returns>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup dcInitializeData);

		/// <summary>
		/// This setter is exposed as an operation named like a property accessor. Its value is a
		/// plain double with no null case, unlike the nullable clearance that CreateInitialized
		/// accepts.
		/// </summary>
		[OperationContract(Name="set_ConveyorClearanceUnderBoard")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ConveyorClearanceUnderBoard(int nOid, int nParentId, int nServerId, Double value);

		/// <summary>
		/// This is the current clearance setter. It is the same operation as the one above, with
		/// 64-bit ids.
		/// </summary>
		[OperationContract(Name="set_ConveyorClearanceUnderBoard_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ConveyorClearanceUnderBoard_Long(long nOid, long nParentId, long nServerId, Double value);

		/// <summary>
		/// This setter takes the station placement mode as a raw int rather than as the
		/// StationPlacementMode enum. Nothing in this contract limits the int to values that the
		/// enum defines.
		/// </summary>
		[OperationContract(Name="set_PlacementMode_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementMode_Int(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// This is the only placement mode setter for the station that is not marked obsolete, so
		/// new code sends the mode as an int through this operation.
		/// </summary>
		[OperationContract(Name="set_PlacementMode_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementMode_Int_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// This setter sends the enum itself but is offered only with int ids. No enum-valued
		/// setter with long ids exists for the station placement mode.
		/// </summary>
		[OperationContract(Name="set_PlacementMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationPlacementMode value);

		/// <returns>Int</returns> 
		[OperationContract(Name="get_FrontPlacingAreaPlacementMode_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Int32 get_FrontPlacingAreaPlacementMode_Int(int nOid, int nParentId, int nServerId);

		/// <returns>Int</returns> 
		[OperationContract(Name = "get_FrontPlacingAreaPlacementMode_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_FrontPlacingAreaPlacementMode_Int_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The front area mode comes in four shapes: an int value or the PlacementAreaPlacementMode
		/// enum, each with int or long ids. Of all these getters and setters, only the int-valued
		/// pair with long ids is not obsolete.
		/// </summary>
		[OperationContract(Name="set_FrontPlacingAreaPlacementMode_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FrontPlacingAreaPlacementMode_Int(int nOid, int nParentId, int nServerId, Int32 value);

		/// <summary>
		/// This is the current front setter. Pairing it with
		/// get_FrontPlacingAreaPlacementMode_Int_Long means both the read and the write use the int
		/// value.
		/// </summary>
		[OperationContract(Name="set_FrontPlacingAreaPlacementMode_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FrontPlacingAreaPlacementMode_Int_Long(long nOid, long nParentId, long nServerId, Int32 value);

		/// <returns>PlacementAreaPlacementMode</returns>
		[OperationContract(Name="get_FrontPlacingAreaPlacementMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_FrontPlacingAreaPlacementMode(int nOid, int nParentId, int nServerId);

		/// <returns>PlacementAreaPlacementMode</returns>
		[OperationContract(Name="get_FrontPlacingAreaPlacementMode_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_FrontPlacingAreaPlacementMode_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// This is the obsolete enum-valued front setter with int ids.
		/// </summary>
		[OperationContract(Name = "set_FrontPlacingAreaPlacementMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FrontPlacingAreaPlacementMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode value);

		/// <summary>
		/// This setter is obsolete even though it takes long ids, so the only current way to write
		/// the front mode is set_FrontPlacingAreaPlacementMode_Int_Long.
		/// </summary>
		[OperationContract(Name="set_FrontPlacingAreaPlacementMode_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_FrontPlacingAreaPlacementMode_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode value);

		/// <returns>Int</returns> 
		[OperationContract(Name="get_BackPlacingAreaPlacementMode_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Int32 get_BackPlacingAreaPlacementMode_Int(int nOid, int nParentId, int nServerId);

		/// <returns>Int</returns> 
		[OperationContract(Name = "get_BackPlacingAreaPlacementMode_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_BackPlacingAreaPlacementMode_Int_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The back area operations mirror the front ones one for one, with the same names,
		/// signatures and pattern of obsolete members. An edit to one side leaves the two sets no
		/// longer parallel unless the other side changes with it.
		/// </summary>
		[OperationContract(Name="set_BackPlacingAreaPlacementMode_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BackPlacingAreaPlacementMode_Int(int nOid, int nParentId, int nServerId, Int32 value);

		/// <summary>
		/// This is the current back setter and the counterpart of
		/// set_FrontPlacingAreaPlacementMode_Int_Long. It pairs with
		/// get_BackPlacingAreaPlacementMode_Int_Long.
		/// </summary>
		[OperationContract(Name="set_BackPlacingAreaPlacementMode_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BackPlacingAreaPlacementMode_Int_Long(long nOid, long nParentId, long nServerId, Int32 value);

		/// <returns>PlacementAreaPlacementMode</returns>
		[OperationContract(Name="get_BackPlacingAreaPlacementMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_BackPlacingAreaPlacementMode(int nOid, int nParentId, int nServerId);

		/// <returns>PlacementAreaPlacementMode</returns>
		[OperationContract(Name="get_BackPlacingAreaPlacementMode_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_BackPlacingAreaPlacementMode_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// This is the obsolete enum-valued back setter with int ids.
		/// </summary>
		[OperationContract(Name="set_BackPlacingAreaPlacementMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BackPlacingAreaPlacementMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode value);

		/// <summary>
		/// Like its front counterpart, this setter is obsolete despite its long ids.
		/// </summary>
		[OperationContract(Name="set_BackPlacingAreaPlacementMode_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_BackPlacingAreaPlacementMode_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode value);

		/// <returns>Int</returns>
		[OperationContract(Name="FixedRailPositionsAdd2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Int32 FixedRailPositionsAdd2(int nOid, int nParentId, int nServerId, int key1, double value1);

		/// <returns>Long</returns>
		[OperationContract(Name="FixedRailPositionsAdd2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int64 FixedRailPositionsAdd2_Long(long nOid, long nParentId, long nServerId, int key1, double value1);

		/// <summary>
		/// Unlike FixedRailPositionsAdd2, this add returns nothing. FixedRailPositionsAdd2 returns
		/// Int32 in its obsolete form but Int64 in its _Long form, so a caller moving to the long
		/// form must widen the variable that holds the result.
		/// </summary>
		[OperationContract(Name="FixedRailPositionsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void FixedRailPositionsAdd(int nOid, int nParentId, int nServerId, int key1, double value1);

		/// <summary>
		/// This is the current void add. Only the object ids widen to long here, while key1 stays
		/// an int and value1 stays a double.
		/// </summary>
		[OperationContract(Name="FixedRailPositionsAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void FixedRailPositionsAdd_Long(long nOid, long nParentId, long nServerId, int key1, double value1);

		/// <summary>
		/// This removes an entry by key1 alone, with no value argument. It uses the same int key
		/// type as the add operations.
		/// </summary>
		[OperationContract(Name="FixedRailPositionsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void FixedRailPositionsRemove(int nOid, int nParentId, int nServerId, int key1);

		/// <summary>
		/// This is the current remove form. The ids widen to long, but key1 stays 32-bit to match
		/// FixedRailPositionsAdd_Long.
		/// </summary>
		[OperationContract(Name="FixedRailPositionsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void FixedRailPositionsRemove_Long(long nOid, long nParentId, long nServerId, int key1);

		/// <summary>
		/// This operation takes no key, so it acts on the object's fixed rail positions as a whole
		/// rather than on a single entry.
		/// </summary>
		[OperationContract(Name="FixedRailPositionsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void FixedRailPositionsClear(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// This is the current clear form, with long ids.
		/// </summary>
		[OperationContract(Name="FixedRailPositionsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void FixedRailPositionsClear_Long(long nOid, long nParentId, long nServerId);

	}
}
