/*
 * Declares the WCF service contract through which a client works on a remote Panel object:
 * creating it, reloading it, reading and writing its properties one at a time, running panel
 * operations such as rotate and mirror, and editing its child-panel and polygon-point collections.
 * Apart from the create operations, each operation names its target by an OID, parent id and
 * server id passed on every call, so the contract holds no per-object handle between calls. Most
 * operations come in pairs: an Obsolete version with int ids and a _Long version with long ids
 * under its own wire name. The contract requires a session, and every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.Collections;
using System.Drawing;
using System.ServiceModel;

#pragma warning disable  1591
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	///		Service contract for the "Panel" business object.
	///</summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPanel", SessionMode = SessionMode.Required)]
	public interface IPanel : IChannelPing
	{
		#region Operations
		/// <summary>
		/// Sets the Trace flag of the panel addressed by the id triple. The int ids limit the OID
		/// to the Int32 range, which is why a _Long twin exists; because the Obsolete attribute
		/// only produces warnings, existing clients built on this name keep working.
		/// </summary>
		[OperationContract(Name="set_Trace")] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Trace(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// 64-bit twin of set_Trace. The explicit Name gives it a wire name distinct from the int
		/// version, so both can sit in one contract and old and new clients can share one endpoint.
		/// </summary>
		[OperationContract(Name="set_Trace_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Trace_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);


		/// <summary>
		/// Builds a panel in one round trip from a placement list id plus optional property values,
		/// each of which may be null independently. It takes no id triple, and there is no long-id
		/// twin, so the placement list id passed here is limited to the int range.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Panel CreateInitialized(
			int objPlacementList,
			Color? objColor,
			CoordSys? objCoordSys,
			double? dOffsetZeroPointX,
			double? dOffsetZeroPointY,
			double? dHeight,
			bool? bTransparent,
			bool? bTrace,
			int? nTransparencyLevel,
			double? dAngle,
			double? dOffsetX,
			double? dOffsetY);

		/// <summary>
		/// Returns a fresh Panel data contract for the addressed object, letting the client refresh
		/// a local copy after property calls have changed the server side.
		/// </summary>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Panel Reload(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of Reload; the returned Panel type is the same, and only the width of the
		/// identifying arguments differs.
		/// </summary>
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Panel Reload_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Reports an association change identified by the AssociationId enum. It has no long-id
		/// version; long-id callers use AssociationChanged_Int_Long, which takes the identifier as
		/// a plain int.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(
			int nOid,
			int nParentId,
			int nServerId, AssociationId aid);

		/// <summary>
		/// With no Name given, WCF uses the method name as the wire name. The association
		/// identifier travels as a raw int instead of the AssociationId enum.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(
			int nOid,
			int nParentId,
			int nServerId,
			int aid);

		/// <summary>
		/// Only the object ids are widened to long; the association identifier stays an int, so
		/// callers switching from the enum overload must convert it themselves.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int aid);

		/// <summary>
		/// Takes no ids at all. The new modifier makes this Panel-returning declaration the one
		/// reached through IPanel, over any same-named member of the inherited contracts, so a
		/// client typed as IPanel gets a Panel back.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]

		new Panel Create();

		/// <summary>
		/// Creates a panel seeded from a Panel data contract the client fills in, rather than from
		/// the long argument list of CreateInitialized. Also declared with new for the same reason
		/// as Create.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]

		new Panel CreateWithInitialData(Panel dcInitializeData);
		
		/// <summary>
		/// Triggers a rotation of the addressed panel; no angle is passed, so whatever rotation is
		/// applied is decided entirely on the server side.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void RotateCenter(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of RotateCenter.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void RotateCenter_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Like RotateCenter, this carries no angle or point argument; it differs from it only by
		/// operation name in this contract.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void RotateOrigin(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of RotateOrigin.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void RotateOrigin_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Assigns a name to one row/column cell of the addressed panel. Row and column stay int in
		/// both versions; only the object ids change width.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SetNameAt(
			int nOid,
			int nParentId,
			int nServerId,
			string strName, int nRow, int nColumn);

		/// <summary>
		/// Long-id twin of SetNameAt; the name and cell arguments are unchanged.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetNameAt_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string strName, int nRow, int nColumn);

		/// <summary>
		/// Reads back the name stored for one row/column cell; pairs with SetNameAt for the same
		/// cell coordinates.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string GetNameAt(
			int nOid,
			int nParentId,
			int nServerId,
			int nRow, int nColumn);

		/// <summary>
		/// Long-id twin of GetNameAt.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string GetNameAt_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int nRow, int nColumn);

		/// <summary>
		/// Adds a fiducial to the addressed panel and returns the created FiducialPlacement, so the
		/// client gets the new object without a second call. The fiducial type is an optional int
		/// and the key reference a string.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialPlacement AddNewFiducial(
			int nOid,
			int nParentId,
			int nServerId,
			int? fiducialType,
			string strKeyRef);

		/// <summary>
		/// In this twin the fiducial type widens to long? along with the ids, so callers moving
		/// from the int version must widen that argument as well.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialPlacement AddNewFiducial_Long(
			long nOid,
			long nParentId,
			long nServerId,
			long? fiducialType,
			string strKeyRef);

		/// <summary>
		/// Asks the server to bring the panel's ink spots in line after a matrix dimension change;
		/// it takes no arguments beyond the id triple.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void UpdateInkspotsFromMatrixDimensionChange(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of UpdateInkspotsFromMatrixDimensionChange.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void UpdateInkspotsFromMatrixDimensionChange_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Returns a single double computed on the server for the addressed panel; the client
		/// passes nothing but the ids.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double GetMaxThicknessOfPanels(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of GetMaxThicknessOfPanels.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double GetMaxThicknessOfPanels_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// An action operation that takes no flag value; the Mirrored property further down is read
		/// and written separately through get_Mirrored and set_Mirrored.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Mirror(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of Mirror.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Mirror_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Returns a bool the server determines for the addressed panel's coordinate system; the
		/// CoordSys value itself is written through the set_CoordSys operations.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool IsLeftCoordSys(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of IsLeftCoordSys.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool IsLeftCoordSys_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Returns a string for the addressed panel; it is separate from get_Name, which reads the
		/// plain Name property.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string GetFullName(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of GetFullName.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string GetFullName_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Creates a sub-panel from size and offset values and returns it as a PanelMatrix. The
		/// four doubles are positional, size X and Y first, then offset X and Y, so swapping them
		/// would compile silently.
		/// </summary>
		[OperationContract] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		PanelMatrix CreateSubPanel(
			int nOid,
			int nParentId,
			int nServerId,
			double dSizeX,
			double dSizeY,
			double dOffsetX,
			double dOffsetY);

		/// <summary>
		/// Long-id twin of CreateSubPanel, with the same order of size and offset arguments.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PanelMatrix CreateSubPanel_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double dSizeX,
			double dSizeY,
			double dOffsetX,
			double dOffsetY);

		/// <summary>
		/// Property setters in this contract follow the set_ naming convention, one call per
		/// property, each addressed by the id triple; the Color value is a System.Drawing.Color
		/// serialized as a data contract.
		/// </summary>
		[OperationContract(Name="set_Color") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Color(
			int nOid,
			int nParentId,
			int nServerId, Color value);

		/// <summary>
		/// Long-id twin of set_Color.
		/// </summary>
		[OperationContract(Name="set_Color_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color_Long(
			long nOid,
			long nParentId,
			long nServerId, Color value);

		/// <summary>
		/// Sets the coordinate system from a raw int rather than the CoordSys enum taken by
		/// set_CoordSys.
		/// </summary>
		[OperationContract(Name="set_CoordSys_Int") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CoordSys_Int(
			int nOid,
			int nParentId,
			int nServerId,
			int value);

		/// <summary>
		/// The only long-id route for setting the coordinate system: set_CoordSys has no _Long
		/// twin, so long-id callers pass the value as a plain int here.
		/// </summary>
		[OperationContract(Name="set_CoordSys_Int_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CoordSys_Int_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int value);

		/// <summary>
		/// Enum-typed setter for the coordinate system, available only with int ids.
		/// </summary>
		[OperationContract(Name="set_CoordSys") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CoordSys(
			int nOid,
			int nParentId,
			int nServerId, CoordSys value);

		/// <summary>
		/// Writes the X offset of the zero point; a double, with no range checks visible in the
		/// contract.
		/// </summary>
		[OperationContract(Name="set_OffsetZeroPointX") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetZeroPointX(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Long-id twin of set_OffsetZeroPointX.
		/// </summary>
		[OperationContract(Name="set_OffsetZeroPointX_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetZeroPointX_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// Y counterpart of set_OffsetZeroPointX.
		/// </summary>
		[OperationContract(Name="set_OffsetZeroPointY") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetZeroPointY(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Long-id twin of set_OffsetZeroPointY.
		/// </summary>
		[OperationContract(Name="set_OffsetZeroPointY_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetZeroPointY_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// Writes the Height property; the contract exposes no matching get_Height operation.
		/// </summary>
		[OperationContract(Name="set_Height") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Height(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Long-id twin of set_Height.
		/// </summary>
		[OperationContract(Name="set_Height_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Height_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// Writes the Transparent flag; the separate TransparencyLevel setter takes the level as an
		/// int.
		/// </summary>
		[OperationContract(Name="set_Transparent") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Transparent(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Long-id twin of set_Transparent.
		/// </summary>
		[OperationContract(Name="set_Transparent_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Transparent_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);

		/// <summary>
		/// Writes the transparency level as an int; no range is enforced by the contract itself.
		/// </summary>
		[OperationContract(Name="set_TransparencyLevel") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TransparencyLevel(
			int nOid,
			int nParentId,
			int nServerId,
			int value);

		/// <summary>
		/// Long-id twin of set_TransparencyLevel; the level stays an int.
		/// </summary>
		[OperationContract(Name="set_TransparencyLevel_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TransparencyLevel_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int value);

		/// <summary>
		/// Sets the correction method from a raw int instead of the PositionCorrectionMethod enum.
		/// </summary>
		[OperationContract(Name="set_CorrectionMethod_Int") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CorrectionMethod_Int(
			int nOid,
			int nParentId,
			int nServerId,
			int value);

		/// <summary>
		/// The only long-id route for the correction method: set_CorrectionMethod has no _Long
		/// twin, so the value must be passed as an int.
		/// </summary>
		[OperationContract(Name="set_CorrectionMethod_Int_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CorrectionMethod_Int_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int value);

		/// <summary>
		/// Enum-typed setter for the correction method, available only with int ids.
		/// </summary>
		[OperationContract(Name="set_CorrectionMethod") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CorrectionMethod(
			int nOid,
			int nParentId,
			int nServerId,
			PositionCorrectionMethod value);

		/// <summary>
		/// Writes the CountAsAssembledPCB flag; there is no getter for it in this contract.
		/// </summary>
		[OperationContract(Name="set_CountAsAssembledPCB") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CountAsAssembledPCB(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Long-id twin of set_CountAsAssembledPCB.
		/// </summary>
		[OperationContract(Name="set_CountAsAssembledPCB_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CountAsAssembledPCB_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);

		/// <summary>
		/// Writes the Angle property as a double; it is independent of RotateCenter and
		/// RotateOrigin, which take no angle.
		/// </summary>
		[OperationContract(Name="set_Angle") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Angle(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Long-id twin of set_Angle.
		/// </summary>
		[OperationContract(Name="set_Angle_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// Writes the panel's X offset; distinct from set_OffsetZeroPointX, which writes the
		/// zero-point offset.
		/// </summary>
		[OperationContract(Name="set_OffsetX") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetX(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Long-id twin of set_OffsetX.
		/// </summary>
		[OperationContract(Name="set_OffsetX_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// Writes the panel's Y offset; distinct from set_OffsetZeroPointY.
		/// </summary>
		[OperationContract(Name="set_OffsetY") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetY(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Long-id twin of set_OffsetY.
		/// </summary>
		[OperationContract(Name="set_OffsetY_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// From here on, properties with both directions come as get_/set_ pairs, each again split
		/// into int and _Long versions, so one property spans four operations.
		/// </summary>
		[OperationContract(Name="get_SizeX") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_SizeX(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writer for SizeX with int ids.
		/// </summary>
		[OperationContract(Name="set_SizeX") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SizeX(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Long-id reader for SizeX.
		/// </summary>
		[OperationContract(Name="get_SizeX_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_SizeX_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for SizeX.
		/// </summary>
		[OperationContract(Name="set_SizeX_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeX_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// Reader for SizeY with int ids.
		/// </summary>
		[OperationContract(Name="get_SizeY") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_SizeY(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writer for SizeY with int ids.
		/// </summary>
		[OperationContract(Name="set_SizeY") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SizeY(
			int nOid,
			int nParentId,
			int nServerId,
			double value);

		/// <summary>
		/// Long-id reader for SizeY.
		/// </summary>
		[OperationContract(Name="get_SizeY_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_SizeY_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for SizeY.
		/// </summary>
		[OperationContract(Name="set_SizeY_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeY_Long(
			long nOid,
			long nParentId,
			long nServerId,
			double value);

		/// <summary>
		/// Returns the size as a PolygonPoint; it has the same signature as get_Size and differs
		/// only by operation name.
		/// </summary>
		[OperationContract(Name="get_SizeNi") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		PolygonPoint get_SizeNi(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Returns the size as a PolygonPoint, the same result type as get_SizeNi.
		/// </summary>
		[OperationContract(Name="get_Size") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		PolygonPoint get_Size(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// The setter takes a nullable int, not the PolygonPoint the getters return, so the size is
		/// assigned from an id value rather than from a point.
		/// </summary>
		[OperationContract(Name="set_Size") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Size(
			int nOid,
			int nParentId,
			int nServerId, int? value);

		/// <summary>
		/// Second setter for the size, taking a nullable int named as a coupler OID; alongside
		/// set_Size, two nullable-id setters exist for one property.
		/// </summary>
		[OperationContract(Name="set_SizeRef") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SizeRef(
			int nOid,
			int nParentId,
			int nServerId,
			int? nCouplerOid);

		/// <summary>
		/// Long-id twin of get_SizeNi.
		/// </summary>
		[OperationContract(Name="get_SizeNi_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolygonPoint get_SizeNi_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id twin of get_Size.
		/// </summary>
		[OperationContract(Name="get_Size_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolygonPoint get_Size_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// In this twin the assigned value also widens to long?, not just the object ids.
		/// </summary>
		[OperationContract(Name="set_Size_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Size_Long(
			long nOid,
			long nParentId,
			long nServerId, long? value);

		/// <summary>
		/// Long-id twin of set_SizeRef; the coupler OID widens to long?.
		/// </summary>
		[OperationContract(Name="set_SizeRef_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeRef_Long(
			long nOid,
			long nParentId,
			long nServerId,
			long? nCouplerOid);

		/// <summary>
		/// Reads the Mirrored flag; the Mirror operation above is a separate action call that takes
		/// no flag.
		/// </summary>
		[OperationContract(Name="get_Mirrored") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_Mirrored(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writes the Mirrored flag directly.
		/// </summary>
		[OperationContract(Name="set_Mirrored") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Mirrored(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Long-id reader for Mirrored.
		/// </summary>
		[OperationContract(Name="get_Mirrored_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Mirrored_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for Mirrored.
		/// </summary>
		[OperationContract(Name="set_Mirrored_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Mirrored_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);

		/// <summary>
		/// Reads the Omit flag of the addressed panel.
		/// </summary>
		[OperationContract(Name="get_Omit") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_Omit(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writes the Omit flag.
		/// </summary>
		[OperationContract(Name="set_Omit") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Omit(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Long-id reader for Omit.
		/// </summary>
		[OperationContract(Name="get_Omit_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_Omit_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for Omit.
		/// </summary>
		[OperationContract(Name="set_Omit_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Omit_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);

		/// <summary>
		/// Reads the panel's matrix row; row and column values stay int in every version.
		/// </summary>
		[OperationContract(Name="get_MatrixRow") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_MatrixRow(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writes the matrix row as an int.
		/// </summary>
		[OperationContract(Name="set_MatrixRow") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_MatrixRow(
			int nOid,
			int nParentId,
			int nServerId,
			int value);

		/// <summary>
		/// Long-id reader for MatrixRow; the result stays an int.
		/// </summary>
		[OperationContract(Name="get_MatrixRow_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_MatrixRow_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for MatrixRow.
		/// </summary>
		[OperationContract(Name="set_MatrixRow_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MatrixRow_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int value);

		/// <summary>
		/// Reads the panel's matrix column as an int.
		/// </summary>
		[OperationContract(Name="get_MatrixColumn") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_MatrixColumn(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writes the matrix column.
		/// </summary>
		[OperationContract(Name="set_MatrixColumn") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_MatrixColumn(
			int nOid,
			int nParentId,
			int nServerId,
			int value);

		/// <summary>
		/// Long-id reader for MatrixColumn.
		/// </summary>
		[OperationContract(Name="get_MatrixColumn_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_MatrixColumn_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for MatrixColumn.
		/// </summary>
		[OperationContract(Name="set_MatrixColumn_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MatrixColumn_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int value);

		/// <summary>
		/// Read-only through this contract: there is no set_MatrixRowDisplay, so it can change only
		/// as a result of other calls.
		/// </summary>
		[OperationContract(Name="get_MatrixRowDisplay") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_MatrixRowDisplay(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of get_MatrixRowDisplay.
		/// </summary>
		[OperationContract(Name="get_MatrixRowDisplay_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_MatrixRowDisplay_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Read-only column counterpart of get_MatrixRowDisplay.
		/// </summary>
		[OperationContract(Name="get_MatrixColumnDisplay") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_MatrixColumnDisplay(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of get_MatrixColumnDisplay.
		/// </summary>
		[OperationContract(Name="get_MatrixColumnDisplay_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_MatrixColumnDisplay_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Returns an untyped ArrayList, so clients receive object elements and must cast them;
		/// same signature as get_InkSpotNameList apart from its name.
		/// </summary>
		[OperationContract(Name="get_InkSpotNameListNi") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ArrayList get_InkSpotNameListNi(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Returns the ink spot name list as an ArrayList, with the same result type as
		/// get_InkSpotNameListNi.
		/// </summary>
		[OperationContract(Name="get_InkSpotNameList") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ArrayList get_InkSpotNameList(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of get_InkSpotNameListNi.
		/// </summary>
		[OperationContract(Name="get_InkSpotNameListNi_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ArrayList get_InkSpotNameListNi_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id twin of get_InkSpotNameList.
		/// </summary>
		[OperationContract(Name="get_InkSpotNameList_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ArrayList get_InkSpotNameList_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Reads the InkSpotName string, which is stored apart from the InkSpot FiducialPlacement
		/// reference below.
		/// </summary>
		[OperationContract(Name="get_InkSpotName") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_InkSpotName(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writes the InkSpotName string.
		/// </summary>
		[OperationContract(Name="set_InkSpotName") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InkSpotName(
			int nOid,
			int nParentId,
			int nServerId,
			string value);

		/// <summary>
		/// Long-id reader for InkSpotName.
		/// </summary>
		[OperationContract(Name="get_InkSpotName_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_InkSpotName_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for InkSpotName.
		/// </summary>
		[OperationContract(Name="set_InkSpotName_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InkSpotName_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string value);

		/// <summary>
		/// Returns the ink spot as a FiducialPlacement; same signature as get_InkSpot, differing
		/// only by name.
		/// </summary>
		[OperationContract(Name="get_InkSpotNi") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialPlacement get_InkSpotNi(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Returns the ink spot as a FiducialPlacement.
		/// </summary>
		[OperationContract(Name="get_InkSpot") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialPlacement get_InkSpot(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Assigns the ink spot from a nullable int rather than from a FiducialPlacement object.
		/// </summary>
		[OperationContract(Name="set_InkSpot") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InkSpot(
			int nOid,
			int nParentId,
			int nServerId, int? value);

		/// <summary>
		/// Second nullable-id setter for the ink spot, taking a coupler OID.
		/// </summary>
		[OperationContract(Name="set_InkSpotRef") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InkSpotRef(
			int nOid,
			int nParentId,
			int nServerId,
			int? nCouplerOid);

		/// <summary>
		/// Returns the ink spot reference as an int, where get_InkSpot returns the whole
		/// FiducialPlacement.
		/// </summary>
		[OperationContract(Name="get_InkSpotRef") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_InkSpotRef(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of get_InkSpotNi.
		/// </summary>
		[OperationContract(Name="get_InkSpotNi_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialPlacement get_InkSpotNi_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id twin of get_InkSpot.
		/// </summary>
		[OperationContract(Name="get_InkSpot_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialPlacement get_InkSpot_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// The assigned value widens to long? together with the ids.
		/// </summary>
		[OperationContract(Name="set_InkSpot_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InkSpot_Long(
			long nOid,
			long nParentId,
			long nServerId, long? value);

		/// <summary>
		/// Long-id twin of set_InkSpotRef; the coupler OID is long?.
		/// </summary>
		[OperationContract(Name="set_InkSpotRef_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_InkSpotRef_Long(
			long nOid,
			long nParentId,
			long nServerId,
			long? nCouplerOid);

		/// <summary>
		/// Unlike the int version, the returned reference is a long, so clients switching over must
		/// widen the variable that receives it.
		/// </summary>
		[OperationContract(Name="get_InkSpotRef_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_InkSpotRef_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Reads the panel's Name, distinct from the per-cell names handled by GetNameAt and
		/// SetNameAt.
		/// </summary>
		[OperationContract(Name="get_Name") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_Name(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writes the panel's Name.
		/// </summary>
		[OperationContract(Name="set_Name") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Name(
			int nOid,
			int nParentId,
			int nServerId,
			string value);

		/// <summary>
		/// Long-id reader for Name.
		/// </summary>
		[OperationContract(Name="get_Name_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_Name_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for Name.
		/// </summary>
		[OperationContract(Name="set_Name_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Name_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string value);

		/// <summary>
		/// The barcode fiducial follows the same pattern as the ink spot: two getters returning
		/// FiducialPlacement, two nullable-id setters and a reference getter.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialNi") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialPlacement get_BarcodeFiducialNi(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Returns the barcode fiducial as a FiducialPlacement.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducial") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialPlacement get_BarcodeFiducial(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Assigns the barcode fiducial from a nullable int.
		/// </summary>
		[OperationContract(Name="set_BarcodeFiducial") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducial(
			int nOid,
			int nParentId,
			int nServerId, int? value);

		/// <summary>
		/// Assigns the barcode fiducial through a nullable coupler OID.
		/// </summary>
		[OperationContract(Name="set_BarcodeFiducialRef") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducialRef(
			int nOid,
			int nParentId,
			int nServerId,
			int? nCouplerOid);

		/// <summary>
		/// Returns the barcode fiducial reference as an int.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialRef") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_BarcodeFiducialRef(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of get_BarcodeFiducialNi.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialNi_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialPlacement get_BarcodeFiducialNi_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id twin of get_BarcodeFiducial.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducial_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialPlacement get_BarcodeFiducial_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id twin of set_BarcodeFiducial, with the value widened to long?.
		/// </summary>
		[OperationContract(Name="set_BarcodeFiducial_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeFiducial_Long(
			long nOid,
			long nParentId,
			long nServerId, long? value);

		/// <summary>
		/// Long-id twin of set_BarcodeFiducialRef.
		/// </summary>
		[OperationContract(Name="set_BarcodeFiducialRef_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeFiducialRef_Long(
			long nOid,
			long nParentId,
			long nServerId,
			long? nCouplerOid);

		/// <summary>
		/// Returns the reference as a long, unlike the int-returning version.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialRef_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_BarcodeFiducialRef_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Reads a bool flag; it sits next to, but is separate from, the CorrectionMethod setters
		/// above.
		/// </summary>
		[OperationContract(Name="get_IsRigidBodyPositionCorrection") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsRigidBodyPositionCorrection(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Writes the IsRigidBodyPositionCorrection flag.
		/// </summary>
		[OperationContract(Name="set_IsRigidBodyPositionCorrection") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsRigidBodyPositionCorrection(
			int nOid,
			int nParentId,
			int nServerId,
			bool value);

		/// <summary>
		/// Long-id reader for IsRigidBodyPositionCorrection.
		/// </summary>
		[OperationContract(Name="get_IsRigidBodyPositionCorrection_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsRigidBodyPositionCorrection_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id writer for IsRigidBodyPositionCorrection.
		/// </summary>
		[OperationContract(Name="set_IsRigidBodyPositionCorrection_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsRigidBodyPositionCorrection_Long(
			long nOid,
			long nParentId,
			long nServerId,
			bool value);

		/// <summary>
		/// Returns the panel's PlacementList data contract; same signature as get_PlacementList
		/// apart from its name.
		/// </summary>
		[OperationContract(Name="get_PlacementListNi") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		PlacementList get_PlacementListNi(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Returns the PlacementList data contract.
		/// </summary>
		[OperationContract(Name="get_PlacementList") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		PlacementList get_PlacementList(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Assigns the placement list from a nullable int id, not a PlacementList object.
		/// </summary>
		[OperationContract(Name="set_PlacementList") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementList(
			int nOid,
			int nParentId,
			int nServerId, int? value);

		/// <summary>
		/// Assigns the placement list through a nullable coupler OID.
		/// </summary>
		[OperationContract(Name="set_PlacementListRef") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PlacementListRef(
			int nOid,
			int nParentId,
			int nServerId,
			int? nCouplerOid);

		/// <summary>
		/// Returns the placement list reference as an int.
		/// </summary>
		[OperationContract(Name="get_PlacementListRef") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_PlacementListRef(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of get_PlacementListNi.
		/// </summary>
		[OperationContract(Name="get_PlacementListNi_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementList get_PlacementListNi_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id twin of get_PlacementList.
		/// </summary>
		[OperationContract(Name="get_PlacementList_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PlacementList get_PlacementList_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id twin of set_PlacementList, with the value widened to long?.
		/// </summary>
		[OperationContract(Name="set_PlacementList_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementList_Long(
			long nOid,
			long nParentId,
			long nServerId, long? value);

		/// <summary>
		/// Long-id twin of set_PlacementListRef.
		/// </summary>
		[OperationContract(Name="set_PlacementListRef_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PlacementListRef_Long(
			long nOid,
			long nParentId,
			long nServerId,
			long? nCouplerOid);

		/// <summary>
		/// Returns the reference as a long, so the result width matches the new ids.
		/// </summary>
		[OperationContract(Name="get_PlacementListRef_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_PlacementListRef_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Adds an entry to the child-panel collection under a string key, with a nullable int as
		/// the value; removal below goes by the same key.
		/// </summary>
		[OperationContract(Name="ChildPanelsAdd") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ChildPanelsAdd(
			int nOid,
			int nParentId,
			int nServerId,
			string key1, int? value1);

		/// <summary>
		/// Removes the child-panel entry stored under the given string key.
		/// </summary>
		[OperationContract(Name="ChildPanelsRemove") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ChildPanelsRemove(
			int nOid,
			int nParentId,
			int nServerId,
			string key1);

		/// <summary>
		/// Empties the child-panel collection of the addressed panel in one call.
		/// </summary>
		[OperationContract(Name="ChildPanelsClear") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ChildPanelsClear(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Long-id twin of ChildPanelsAdd; the key stays a string and the value widens to long?.
		/// </summary>
		[OperationContract(Name="ChildPanelsAdd_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ChildPanelsAdd_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string key1, long? value1);

		/// <summary>
		/// Long-id twin of ChildPanelsRemove.
		/// </summary>
		[OperationContract(Name="ChildPanelsRemove_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ChildPanelsRemove_Long(
			long nOid,
			long nParentId,
			long nServerId,
			string key1);

		/// <summary>
		/// Long-id twin of ChildPanelsClear.
		/// </summary>
		[OperationContract(Name="ChildPanelsClear_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ChildPanelsClear_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Adds a polygon point given as a nullable int; unlike the child panels, the point
		/// collection is addressed by integer position in the calls that follow.
		/// </summary>
		[OperationContract(Name="PolygonPointsAdd") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void PolygonPointsAdd(
			int nOid,
			int nParentId,
			int nServerId, int? value);

		/// <summary>
		/// Removes the polygon point at the given index.
		/// </summary>
		[OperationContract(Name="PolygonPointsRemove") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void PolygonPointsRemove(
			int nOid,
			int nParentId,
			int nServerId,
			int nIndex);

		/// <summary>
		/// Removes all polygon points of the addressed panel.
		/// </summary>
		[OperationContract(Name="PolygonPointsClear") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void PolygonPointsClear(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Swaps the polygon points at two positions; the keys are ints, not OIDs.
		/// </summary>
		[OperationContract(Name="PolygonPointsSwap") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void PolygonPointsSwap(
			int nOid,
			int nParentId,
			int nServerId,
			int nKey1,
			int nKey2);

		/// <summary>
		/// Moves one polygon point from position nKeyFrom to nKeyTo.
		/// </summary>
		[OperationContract(Name="PolygonPointsMove") ] [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void PolygonPointsMove(
			int nOid,
			int nParentId,
			int nServerId,
			int nKeyFrom,
			int nKeyTo);

		/// <summary>
		/// Long-id twin of PolygonPointsAdd; the added value widens to long?.
		/// </summary>
		[OperationContract(Name="PolygonPointsAdd_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PolygonPointsAdd_Long(
			long nOid,
			long nParentId,
			long nServerId, long? value);

		/// <summary>
		/// Long-id twin of PolygonPointsRemove; the index stays an int.
		/// </summary>
		[OperationContract(Name="PolygonPointsRemove_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PolygonPointsRemove_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int nIndex);

		/// <summary>
		/// Long-id twin of PolygonPointsClear.
		/// </summary>
		[OperationContract(Name="PolygonPointsClear_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PolygonPointsClear_Long(
			long nOid,
			long nParentId,
			long nServerId);

		/// <summary>
		/// Long-id twin of PolygonPointsSwap; both positions stay int.
		/// </summary>
		[OperationContract(Name="PolygonPointsSwap_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PolygonPointsSwap_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int nKey1,
			int nKey2);

		/// <summary>
		/// Long-id twin of PolygonPointsMove; the positions stay int even though the ids are long.
		/// </summary>
		[OperationContract(Name="PolygonPointsMove_Long") ]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PolygonPointsMove_Long(
			long nOid,
			long nParentId,
			long nServerId,
			int nKeyFrom,
			int nKeyTo);

		#endregion
	}
}
