/*
 * Declares a session-bound WCF service contract for grid board objects held in a database: loading
 * and creating them, editing single values, and editing their collections, with each object
 * addressed by a numeric id. Most operations come in pairs, an obsolete form taking a 32-bit id
 * and a _Long form taking a 64-bit id, and each pair gets distinct wire names so both can live in
 * one contract. A client first gets a GridBoard or Identity through the Load, LoadMultiple or
 * Create operations. With an id in hand, it calls the get_/set_ operations for single values and
 * the Add, Remove, Clear, Swap and Move families for collections. Every operation declared here
 * lists SiplaceProInterfaceFault as its typed fault, and because sessions are required, all calls
 * made through one proxy share one server-side session.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.ServiceModel;
	#region IGridBoardService Interface definition
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridBoard")]
	#pragma warning disable CS0419 // Ambiguous reference in cref attribute
	public interface IGridBoard : IChannelPing
	#pragma warning restore CS0419 // Ambiguous reference in cref attribute
	{
		/// <summary>
		/// Loads the empty GridBoard content from DB.
		/// </summary>
		[OperationContract(Name = "Load")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		GridBoard Load(String strPathName);
		/// <summary>
		/// Loads the empty GridBoard content from DB.<br/>
		/// Notification for change will be supsended.
		/// </summary>
		[OperationContract(Name = "LoadNi")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		GridBoard LoadNi(String strPathName);
		/// <summary>
		/// Loads the GridBoard from the DB using given GridBoard ID.
		/// </summary>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GridBoard Load(Int32 nOid);
		/// <summary>
		/// Loads the GridBoard from the DB using given GridBoard ID.
		/// </summary>
		[OperationContract(Name = "LoadFromId_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		GridBoard Load_Long(Int64 nOid);
		
		/// <summary>
		/// Loads the GridBoard from the DB using given GridBoard ID.<br/>
		/// Notification for change will be supsended.
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GridBoard LoadNi(Int32 nOid);
		
		/// <summary>
		/// Loads the GridBoard from the DB using given GridBoard ID.<br/>
		/// Notification for change will be supsended.
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		GridBoard LoadNi_Long(Int64 nOid);
		/// <summary>
		/// Loads the GridBoard from the DB using given GridBoard ID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		Dictionary<Int64, GridBoard> LoadMultiple(List<Int64> idsOfObjects);
		/// <summary>
		/// Creates the GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateFromFolder")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GridBoard CreateFromFolder(Int32 nFolderId);
		/// <summary>
		/// Creates the GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateFromFolder_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		GridBoard CreateFromFolder_Long(Int64 nFolderId);
		/// <summary>
		/// Creates the GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithNameUserText")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GridBoard CreateFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);
		/// <summary>
		/// Creates the GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		GridBoard CreateFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);
		
		/// <summary>
		/// Creates the GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithName")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GridBoard CreateFromFolderWithName(Int32 nFolderId, String strName);
		/// <summary>
		/// Creates the GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithName_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		GridBoard CreateFromFolderWithName_Long(Int64 nFolderId, String strName);
		/// <summary>
		/// Create an identity object for designator GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolder")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolder(Int32 nFolderId);
		/// <summary>
		/// Create an identity object for designator GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolder_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolder_Long(Int64 nFolderId);
		/// <summary>
		/// Create an identity object for designator GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);
		/// <summary>
		/// Create an identity object for designator GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);
		/// <summary>
		/// Create an identity object for designator GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithName")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithName(Int32 nFolderId, String strName);
		/// <summary>
		/// Create an identity object for designator GridBoard.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithName_Long(Int64 nFolderId, String strName);
		/// <summary>
		/// Deletes the GridBoard.
		/// </summary>
		[Obsolete]
		[OperationContract(Name = "DeleteFromIdentity")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		void Delete(Identity identity);
		/// <summary>
		/// Returns number of representative panels
		/// </summary>
		/// <param name="nOid">GridDBOId</param>
		/// <returns>count of representative panels </returns>
		[OperationContract]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CalculateCountOfRepresentativePanels(Int32 nOid);
		/// <summary>
		/// Returns number of representative panels
		/// </summary>
		/// <param name="nOid">GridDBOId</param>
		/// <returns>count of representative panels </returns>
		[OperationContract]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		int CalculateCountOfRepresentativePanels_Long(Int64 nOid);
		/// <summary>
		/// Counts exclusive placements in this grid of equal tooling and orientation with the provided placements.
		/// Only placements with z-rotation counts that belong to same identity are counted.
		/// For better results, this method first assigns best panel type to this board and then count the number of placements.
		/// </summary>
		/// <param name="nOid">DataBase Object Id of the placement.</param>
		/// <returns>Number of placements counted.</returns>
		[OperationContract]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int GetExclusivePlacementsCount(Int32 nOid);
		/// <summary>
		/// Counts exclusive placements in this grid of equal tooling and orientation with the provided placements.
		/// Only placements with z-rotation counts that belong to same identity are counted.
		/// For better results, this method first assigns best panel type to this board and then count the number of placements.
		/// </summary>
		/// <param name="nOid">DataBase Object Id of the placement.</param>
		/// <returns>Number of placements counted.</returns>
		[OperationContract]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		int GetExclusivePlacementsCount_Long(Int64 nOid);
		/// <summary>
		/// A single value is written to the object found by nOid, the same pattern every get_/set_
		/// pair below follows, because a WCF contract can expose only methods and not properties.
		/// The explicit Name gives this overload a wire name apart from set_Length_Long; WCF
		/// refuses to load a contract in which two operations share one name. The SuppressMessage
		/// attributes only quiet static analysis and change nothing on the wire.
		/// </summary>
		[OperationContract(Name = "set_Length")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Length(Int32 nOid, Double value);
		/// <summary>
		/// This is the 64-bit counterpart of set_Length. An id above Int32.MaxValue
		/// (2,147,483,647), for example 3,000,000,000, can only be sent through this form, because
		/// an unchecked cast of that long to int would wrap to a negative number. The Double value
		/// carries no range or unit in the contract, so a negative value or NaN is transmitted
		/// unchanged.
		/// </summary>
		[OperationContract(Name = "set_Length_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_Length_Long(Int64 nOid, Double value);
		/// <summary>
		/// This has the same shape as set_Length: an Int32 id and a Double. Obsolete produces only
		/// a compiler warning (CS0618 with the given message) at call sites; the operation stays on
		/// the wire and is still served.
		/// </summary>
		[OperationContract(Name = "set_Width")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Width(Int32 nOid, Double value);
		/// <summary>
		/// This is the 64-bit id form for the width value. Its wire name set_Width_Long equals the
		/// method name, but stating it pins the contract, so renaming the C# method later would not
		/// change the Action that clients send.
		/// </summary>
		[OperationContract(Name = "set_Width_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_Width_Long(Int64 nOid, Double value);
		/// <summary>
		/// This is the 32-bit id form for the height value. It differs from set_Width only in its
		/// wire name, so a client mixing up the two names sends a width as a height without any
		/// type error.
		/// </summary>
		[OperationContract(Name = "set_Height")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Height(Int32 nOid, Double value);
		/// <summary>
		/// The height is written through a 64-bit id. As with every setter here, the return type is
		/// void, so the client learns of a rejected value only through a SiplaceProInterfaceFault,
		/// not through a result.
		/// </summary>
		[OperationContract(Name = "set_Height_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_Height_Long(Int64 nOid, Double value);
		/// <summary>
		/// A Boolean flag is set on the board with the given 32-bit id. Both true and false are
		/// sent explicitly, because the parameter is not nullable and the contract has no way to
		/// say "leave unchanged".
		/// </summary>
		[OperationContract(Name = "set_RequiresTraceInformation")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RequiresTraceInformation(Int32 nOid, Boolean value);
		/// <summary>
		/// This is the 64-bit id variant of the trace-information flag. Unlike the obsolete form,
		/// it carries no CA1720 suppression, which affects only analysis output.
		/// </summary>
		[OperationContract(Name = "set_RequiresTraceInformation_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_RequiresTraceInformation_Long(Int64 nOid, Boolean value);
		/// <summary>
		/// A Boolean flag is set for an object addressed by a 32-bit id. This operation and
		/// set_RequiresTraceInformation are independent calls, so the contract itself enforces no
		/// consistency between the two flags.
		/// </summary>
		[OperationContract(Name = "set_RequiresPCBBarcodeForTraceability")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RequiresPCBBarcodeForTraceability(Int32 nOid, Boolean value);
		/// <summary>
		/// This is the 64-bit id form of the barcode-for-traceability flag. It is sent as its own
		/// message, so setting several flags takes one round trip per flag within the required
		/// session.
		/// </summary>
		[OperationContract(Name = "set_RequiresPCBBarcodeForTraceability_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_RequiresPCBBarcodeForTraceability_Long(Int64 nOid, Boolean value);
		/// <summary>
		/// A System.Drawing.Color struct travels as the parameter, so any client of this contract
		/// needs that type available to build the message. The id is 32-bit, with the usual
		/// Int32.MaxValue limit.
		/// </summary>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Color(Int32 nOid, Color value);
		/// <summary>
		/// This is the 64-bit id form of set_Color. The Color value is passed by value, as a
		/// struct, so later changes on the client side do not reach the service without another
		/// call.
		/// </summary>
		[OperationContract(Name = "set_Color_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_Color_Long(Int64 nOid, Color value);
		/// <summary>
		/// A transparency on/off flag is set through a 32-bit id. It is separate from
		/// set_TransparencyLevel, so switching the flag does not by itself send a level.
		/// </summary>
		[OperationContract(Name = "set_Transparent")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Transparent(Int32 nOid, Boolean value);
		/// <summary>
		/// This is the 64-bit id form of set_Transparent. It has a distinct wire name, so both
		/// transparency operations can exist together in the contract.
		/// </summary>
		[OperationContract(Name = "set_Transparent_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_Transparent_Long(Int64 nOid, Boolean value);
		/// <summary>
		/// The value is a plain Int32, so the contract itself limits the accepted numbers no
		/// further than the Int32 range. Any narrowing to valid orientations happens only on the
		/// service side, and an out-of-range number shows up, if at all, as a fault.
		/// </summary>
		[OperationContract(Name = "set_DefaultBoardOrientation_Int")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DefaultBoardOrientation_Int(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id form of the orientation setter. Only the id widens to Int64; the
		/// value stays Int32, so the set of values that can be sent is the same as in the obsolete
		/// form.
		/// </summary>
		[OperationContract(Name = "set_DefaultBoardOrientation_Int_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_DefaultBoardOrientation_Int_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// An Int32 level is set for a 32-bit id. Negative numbers are as valid on the wire as
		/// positive ones, because the contract gives no bounds.
		/// </summary>
		[OperationContract(Name = "set_TransparencyLevel")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TransparencyLevel(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id variant of the level setter. The value type is unchanged from the
		/// Int32 form, so callers migrating from the obsolete form change only the type of the id.
		/// </summary>
		[OperationContract(Name = "set_TransparencyLevel_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_TransparencyLevel_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// The correction method is sent as a raw Int32 through a 32-bit id. The meaning of each
		/// number is not part of this contract, so client and service must agree on it elsewhere.
		/// </summary>
		[OperationContract(Name = "set_CorrectionMethod_Int")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CorrectionMethod_Int(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id form of set_CorrectionMethod_Int. Its wire name adds _Long after
		/// _Int, so a client matching operations by name must use this exact string.
		/// </summary>
		[OperationContract(Name = "set_CorrectionMethod_Int_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_CorrectionMethod_Int_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// One Double offset along X is set for a 32-bit id. X and Y have separate operations, so
		/// moving a zero point in both axes takes two calls, and between them the object holds one
		/// new and one old coordinate.
		/// </summary>
		[OperationContract(Name = "set_OffsetZeroPointX")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetZeroPointX(Int32 nOid, Double value);
		/// <summary>
		/// This is the 64-bit id form of the X offset. As with the other Double setters, the
		/// contract passes any finite or non-finite value through unchanged.
		/// </summary>
		[OperationContract(Name = "set_OffsetZeroPointX_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_OffsetZeroPointX_Long(Int64 nOid, Double value);
		/// <summary>
		/// This is the Y counterpart of set_OffsetZeroPointX and has the same signature. It differs
		/// only in wire name, so mixing up the two names swaps the axes without any compile-time
		/// error.
		/// </summary>
		[OperationContract(Name = "set_OffsetZeroPointY")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetZeroPointY(Int32 nOid, Double value);
		/// <summary>
		/// The Y offset is set through a 64-bit id, and this is the partner of
		/// set_OffsetZeroPointX_Long in the two-call update described there.
		/// </summary>
		[OperationContract(Name = "set_OffsetZeroPointY_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_OffsetZeroPointY_Long(Int64 nOid, Double value);
		/// <summary>
		/// An Int32 fiducial count is set through a 32-bit id. The contract allows zero and
		/// negative counts to be sent, and any lower bound lives on the service.
		/// </summary>
		[OperationContract(Name = "set_EnforcedFiducialCount_Int")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_EnforcedFiducialCount_Int(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id variant of the enforced fiducial count. The count itself stays
		/// Int32.
		/// </summary>
		[OperationContract(Name = "set_EnforcedFiducialCount_Int_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_EnforcedFiducialCount_Int_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// A Boolean option is set through a 32-bit id. The extra CA1704 suppression only keeps the
		/// analyzer from flagging the spelling of Fiducial.
		/// </summary>
		[OperationContract(Name = "set_UseExtendedFiducialSet")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Fiducial")]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseExtendedFiducialSet(Int32 nOid, Boolean value);
		/// <summary>
		/// This is the 64-bit id form of set_UseExtendedFiducialSet, which carries the same CA1704
		/// suppression as the obsolete form.
		/// </summary>
		[OperationContract(Name = "set_UseExtendedFiducialSet_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Fiducial")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_UseExtendedFiducialSet_Long(Int64 nOid, Boolean value);
		/// <summary>
		/// The weight class is sent as a bare Int32 with a 32-bit id, so the contract lists no
		/// valid classes.
		/// </summary>
		[OperationContract(Name = "set_BoardWeightClass_Int")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BoardWeightClass_Int(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id counterpart of the weight-class setter. Its wire name ends in
		/// _Int_Long.
		/// </summary>
		[OperationContract(Name = "set_BoardWeightClass_Int_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_BoardWeightClass_Int_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// An Int32 time value is set through a 32-bit id. The contract states no unit, so client
		/// and service must agree on one outside this interface.
		/// </summary>
		[OperationContract(Name = "set_FiducialMeasurementExpirationTime")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FiducialMeasurementExpirationTime(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id form of the expiration-time setter. The time remains an Int32,
		/// which caps the number at 2,147,483,647 in whatever unit the service uses.
		/// </summary>
		[OperationContract(Name = "set_FiducialMeasurementExpirationTime_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_FiducialMeasurementExpirationTime_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// A Boolean enforcement flag is set for a 32-bit id.
		/// </summary>
		[OperationContract(Name = "set_EnforceMeasureOfHeightMeasurementPoints")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_EnforceMeasureOfHeightMeasurementPoints(Int32 nOid, Boolean value);
		/// <summary>
		/// This is the 64-bit id form of the height-measurement-point flag. Like the obsolete form,
		/// it carries a CA1720 suppression, which affects analysis output only.
		/// </summary>
		[OperationContract(Name = "set_EnforceMeasureOfHeightMeasurementPoints_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_EnforceMeasureOfHeightMeasurementPoints_Long(Int64 nOid, Boolean value);
		/// <summary>
		/// The correction mode is passed as a raw Int32 for a 32-bit id. The mapping from numbers
		/// to modes is not expressed in the contract.
		/// </summary>
		[OperationContract(Name = "set_DualGantryAlignmentPositionCorrectionMode_Int")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DualGantryAlignmentPositionCorrectionMode_Int(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id variant of the dual-gantry correction mode setter. Only the id
		/// widens; the mode stays Int32.
		/// </summary>
		[OperationContract(Name = "set_DualGantryAlignmentPositionCorrectionMode_Int_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_DualGantryAlignmentPositionCorrectionMode_Int_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// Returns the barcode fiducial as a full FiducialPlacement object, unlike
		/// get_BarcodeFiducialRef, which returns only a number. The whole object is serialized into
		/// the reply, so it costs more data than the Ref form.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducialNi")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialPlacement get_BarcodeFiducialNi(Int32 nOid);
		/// <summary>
		/// This is the same 32-bit id lookup as the Ni form but under a separate wire name. Clients
		/// choose between the two by the operation name they call.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducial")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialPlacement get_BarcodeFiducial(Int32 nOid);
		/// <summary>
		/// The parameter is Nullable&lt;Int32&gt;, so a client can send null as well as a number.
		/// What the service does with null is not expressed in this contract.
		/// </summary>
		[OperationContract(Name = "set_BarcodeFiducial")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducial(Int32 nOid, Nullable<Int32> value);
		/// <summary>
		/// This is a second setter for the same fiducial, taking a nullable id named nCouplerOid.
		/// It is a separate operation from set_BarcodeFiducial, with its own wire name and Action.
		/// </summary>
		[OperationContract(Name = "set_BarcodeFiducialRef")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducialRef(Int32 nOid, Nullable<Int32> nCouplerOid);
		/// <summary>
		/// Returns only an Int32 number rather than a FiducialPlacement. The return type is not
		/// nullable, so unlike the setters it cannot carry null back to the client.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducialRef")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Int32 get_BarcodeFiducialRef(Int32 nOid);
		/// <summary>
		/// This is the 64-bit id form of get_BarcodeFiducialNi and returns the full
		/// FiducialPlacement object.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducialNi_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		FiducialPlacement get_BarcodeFiducialNi_Long(Int64 nOid);
		/// <summary>
		/// This is the 64-bit id form of get_BarcodeFiducial. Only the id type differs from the
		/// obsolete form; the reply type is the same.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducial_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		FiducialPlacement get_BarcodeFiducial_Long(Int64 nOid);
		/// <summary>
		/// The nullable value widens to Nullable&lt;Int64&gt; along with the id. A referenced id
		/// above Int32.MaxValue can therefore be set only through this form.
		/// </summary>
		[OperationContract(Name = "set_BarcodeFiducial_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_BarcodeFiducial_Long(Int64 nOid, Nullable<Int64> value);
		/// <summary>
		/// This is the 64-bit form of set_BarcodeFiducialRef. Both the object id and nCouplerOid
		/// are Int64 here.
		/// </summary>
		[OperationContract(Name = "set_BarcodeFiducialRef_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_BarcodeFiducialRef_Long(Int64 nOid, Nullable<Int64> nCouplerOid);
		/// <summary>
		/// Returns an Int64 number, matching the widened ids of the _Long family, and, like the
		/// Int32 form, it is not nullable.
		/// </summary>
		[OperationContract(Name = "get_BarcodeFiducialRef_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		Int64 get_BarcodeFiducialRef_Long(Int64 nOid);
		/// <summary>
		/// A Boolean option is set through a 32-bit id. It has the same CA1704 spelling suppression
		/// as the extended-fiducial-set setter.
		/// </summary>
		[OperationContract(Name = "set_UsePlacementsAsFiducials")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Fiducial")]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UsePlacementsAsFiducials(Int32 nOid, Boolean value);
		/// <summary>
		/// This is the 64-bit id form of set_UsePlacementsAsFiducials.
		/// </summary>
		[OperationContract(Name = "set_UsePlacementsAsFiducials_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Fiducial")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_UsePlacementsAsFiducials_Long(Int64 nOid, Boolean value);
		/// <summary>
		/// Turns custom warpage on or off for a 32-bit id. The maximum is set by a separate call,
		/// so enabling custom warpage does not send a maximum value.
		/// </summary>
		[OperationContract(Name = "set_UseCustomWarpage")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseCustomWarpage(Int32 nOid, Boolean value);
		/// <summary>
		/// This is the 64-bit id form of the custom-warpage switch.
		/// </summary>
		[OperationContract(Name = "set_UseCustomWarpage_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_UseCustomWarpage_Long(Int64 nOid, Boolean value);
		/// <summary>
		/// A Double maximum is set through a 32-bit id. The contract gives no unit or bound, and it
		/// is an independent call from set_UseCustomWarpage.
		/// </summary>
		[OperationContract(Name = "set_WarpageMaximum")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_WarpageMaximum(Int32 nOid, Double value);
		/// <summary>
		/// This is the 64-bit id form of the warpage maximum.
		/// </summary>
		[OperationContract(Name = "set_WarpageMaximum_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_WarpageMaximum_Long(Int64 nOid, Double value);
		/// <summary>
		/// Switches the custom vacuum tooling delay on or off for a 32-bit id. The delay value
		/// itself goes through set_CustomVacuumToolingDelayTime.
		/// </summary>
		[OperationContract(Name = "set_UseCustomVacuumToolingDelayTime")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseCustomVacuumToolingDelayTime(Int32 nOid, Boolean value);
		/// <summary>
		/// This is the 64-bit id form of the custom delay switch.
		/// </summary>
		[OperationContract(Name = "set_UseCustomVacuumToolingDelayTime_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_UseCustomVacuumToolingDelayTime_Long(Int64 nOid, Boolean value);
		/// <summary>
		/// An Int32 delay is set for a 32-bit id. No unit is given in the contract, and negative
		/// values can be sent.
		/// </summary>
		[OperationContract(Name = "set_CustomVacuumToolingDelayTime")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CustomVacuumToolingDelayTime(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id form of the delay setter. The delay stays Int32.
		/// </summary>
		[OperationContract(Name = "set_CustomVacuumToolingDelayTime_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_CustomVacuumToolingDelayTime_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// Returns a full StencilImage object for a 32-bit id. It follows the same Ni, plain and
		/// Ref pattern as the barcode fiducial operations above.
		/// </summary>
		[OperationContract(Name = "get_VariantSpecificStencilImageNi")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		StencilImage get_VariantSpecificStencilImageNi(Int32 nOid);
		/// <summary>
		/// This is a second StencilImage getter for the same id, under its own wire name.
		/// </summary>
		[OperationContract(Name = "get_VariantSpecificStencilImage")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		StencilImage get_VariantSpecificStencilImage(Int32 nOid);
		/// <summary>
		/// The parameter is Nullable&lt;Int32&gt;, so null is a legal value on the wire; its
		/// handling is not given in the contract.
		/// </summary>
		[OperationContract(Name = "set_VariantSpecificStencilImage")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VariantSpecificStencilImage(Int32 nOid, Nullable<Int32> value);
		/// <summary>
		/// This is the Ref setter for the stencil image, taking a nullable nCouplerOid with a
		/// distinct wire name.
		/// </summary>
		[OperationContract(Name = "set_VariantSpecificStencilImageRef")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_VariantSpecificStencilImageRef(Int32 nOid, Nullable<Int32> nCouplerOid);
		/// <summary>
		/// Returns just an Int32 number, and the result cannot be null.
		/// </summary>
		[OperationContract(Name = "get_VariantSpecificStencilImageRef")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Int32 get_VariantSpecificStencilImageRef(Int32 nOid);
		/// <summary>
		/// This is the 64-bit id form of the Ni stencil image getter.
		/// </summary>
		[OperationContract(Name = "get_VariantSpecificStencilImageNi_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		StencilImage get_VariantSpecificStencilImageNi_Long(Int64 nOid);
		/// <summary>
		/// This is the 64-bit id form of the plain stencil image getter.
		/// </summary>
		[OperationContract(Name = "get_VariantSpecificStencilImage_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		StencilImage get_VariantSpecificStencilImage_Long(Int64 nOid);
		/// <summary>
		/// Both the id and the nullable value are 64-bit here, so referenced ids above
		/// Int32.MaxValue are possible.
		/// </summary>
		[OperationContract(Name = "set_VariantSpecificStencilImage_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_VariantSpecificStencilImage_Long(Int64 nOid, Nullable<Int64> value);
		/// <summary>
		/// This is the 64-bit form of set_VariantSpecificStencilImageRef.
		/// </summary>
		[OperationContract(Name = "set_VariantSpecificStencilImageRef_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_VariantSpecificStencilImageRef_Long(Int64 nOid, Nullable<Int64> nCouplerOid);
		/// <summary>
		/// Returns an Int64 number, which cannot be null.
		/// </summary>
		[OperationContract(Name = "get_VariantSpecificStencilImageRef_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		Int64 get_VariantSpecificStencilImageRef_Long(Int64 nOid);
		/// <summary>
		/// Returns a full ConveyorSupportToolType object for a 32-bit id. This is the same
		/// get/set/Ref layout used for the fiducial and stencil image members.
		/// </summary>
		[OperationContract(Name = "get_ConveyorSupportToolNi")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ConveyorSupportToolType get_ConveyorSupportToolNi(Int32 nOid);
		/// <summary>
		/// This is a second ConveyorSupportToolType getter under its own wire name.
		/// </summary>
		[OperationContract(Name = "get_ConveyorSupportTool")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ConveyorSupportToolType get_ConveyorSupportTool(Int32 nOid);
		/// <summary>
		/// Sets the tool with a Nullable&lt;Int32&gt; value, so null can be sent.
		/// </summary>
		[OperationContract(Name = "set_ConveyorSupportTool")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ConveyorSupportTool(Int32 nOid, Nullable<Int32> value);
		/// <summary>
		/// This is the Ref setter for the conveyor support tool, taking a nullable nCouplerOid.
		/// </summary>
		[OperationContract(Name = "set_ConveyorSupportToolRef")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ConveyorSupportToolRef(Int32 nOid, Nullable<Int32> nCouplerOid);
		/// <summary>
		/// Returns only an Int32 number, and the result cannot be null.
		/// </summary>
		[OperationContract(Name = "get_ConveyorSupportToolRef")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Int32 get_ConveyorSupportToolRef(Int32 nOid);
		/// <summary>
		/// This is the 64-bit id form of get_ConveyorSupportToolNi.
		/// </summary>
		[OperationContract(Name = "get_ConveyorSupportToolNi_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		ConveyorSupportToolType get_ConveyorSupportToolNi_Long(Int64 nOid);
		/// <summary>
		/// This is the 64-bit id form of get_ConveyorSupportTool.
		/// </summary>
		[OperationContract(Name = "get_ConveyorSupportTool_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		ConveyorSupportToolType get_ConveyorSupportTool_Long(Int64 nOid);
		/// <summary>
		/// The id and the value are both widened to 64 bits.
		/// </summary>
		[OperationContract(Name = "set_ConveyorSupportTool_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_ConveyorSupportTool_Long(Int64 nOid, Nullable<Int64> value);
		/// <summary>
		/// This is the 64-bit form of set_ConveyorSupportToolRef.
		/// </summary>
		[OperationContract(Name = "set_ConveyorSupportToolRef_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_ConveyorSupportToolRef_Long(Int64 nOid, Nullable<Int64> nCouplerOid);
		/// <summary>
		/// Returns an Int64 number, which cannot be null.
		/// </summary>
		[OperationContract(Name = "get_ConveyorSupportToolRef_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		Int64 get_ConveyorSupportToolRef_Long(Int64 nOid);
		/// <summary>
		/// The tool mode is sent as a raw Int32 for a 32-bit id. It is a separate call from setting
		/// the tool itself.
		/// </summary>
		[OperationContract(Name = "set_ConveyorSupportToolMode")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ConveyorSupportToolMode(Int32 nOid, Int32 value);
		/// <summary>
		/// This is the 64-bit id form of the conveyor support tool mode setter. The mode stays
		/// Int32.
		/// </summary>
		[OperationContract(Name = "set_ConveyorSupportToolMode_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		void set_ConveyorSupportToolMode_Long(Int64 nOid, Int32 value);
		/// <summary>
		/// Adds an entry keyed by a String, with a Nullable&lt;Int32&gt; value, to the grid panel
		/// types of the object with id nOid. The key makes this a keyed collection, unlike the
		/// index-based lists further down.
		/// </summary>
		[OperationContract(Name = "GridPanelTypesAdd")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Add")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GridPanelTypesAdd(Int32 nOid, String key1, Nullable<Int32> value1);
		/// <summary>
		/// Removes the grid panel type entry with the given String key. The outcome for a key that
		/// is not present is not expressed in the contract.
		/// </summary>
		[OperationContract(Name = "GridPanelTypesRemove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GridPanelTypesRemove(Int32 nOid, String key1);
		/// <summary>
		/// Clears all grid panel type entries of the object with the given 32-bit id.
		/// </summary>
		[OperationContract(Name = "GridPanelTypesClear")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GridPanelTypesClear(Int32 nOid);
		/// <summary>
		/// This is the 64-bit form of GridPanelTypesAdd. The key stays a String, and the value
		/// widens to Nullable&lt;Int64&gt;.
		/// </summary>
		[OperationContract(Name = "GridPanelTypesAdd_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Add")]
		void GridPanelTypesAdd_Long(Int64 nOid, String key1, Nullable<Int64> value1);
		/// <summary>
		/// This is the 64-bit id form of the keyed remove.
		/// </summary>
		[OperationContract(Name = "GridPanelTypesRemove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void GridPanelTypesRemove_Long(Int64 nOid, String key1);
		/// <summary>
		/// This is the 64-bit id form of the clear.
		/// </summary>
		[OperationContract(Name = "GridPanelTypesClear_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void GridPanelTypesClear_Long(Int64 nOid);
		/// <summary>
		/// Adds a String-keyed entry with a nullable Int32 value to the grid panels. It has the
		/// same shape as GridPanelTypesAdd but works on a separate collection with its own wire
		/// name.
		/// </summary>
		[OperationContract(Name = "GridPanelsAdd")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Add")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GridPanelsAdd(Int32 nOid, String key1, Nullable<Int32> value1);
		/// <summary>
		/// Removes the grid panel entry with the given String key.
		/// </summary>
		[OperationContract(Name = "GridPanelsRemove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GridPanelsRemove(Int32 nOid, String key1);
		/// <summary>
		/// Clears all grid panel entries of the object with the given 32-bit id.
		/// </summary>
		[OperationContract(Name = "GridPanelsClear")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GridPanelsClear(Int32 nOid);
		/// <summary>
		/// This is the 64-bit form of GridPanelsAdd, with a Nullable&lt;Int64&gt; value.
		/// </summary>
		[OperationContract(Name = "GridPanelsAdd_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Add")]
		void GridPanelsAdd_Long(Int64 nOid, String key1, Nullable<Int64> value1);
		/// <summary>
		/// This is the 64-bit id form of the grid panel remove.
		/// </summary>
		[OperationContract(Name = "GridPanelsRemove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void GridPanelsRemove_Long(Int64 nOid, String key1);
		/// <summary>
		/// This is the 64-bit id form of the grid panel clear.
		/// </summary>
		[OperationContract(Name = "GridPanelsClear_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void GridPanelsClear_Long(Int64 nOid);
		/// <summary>
		/// Unlike CommentsAdd, this returns an Int32, so the caller gets a value back from the add.
		/// The comment key stays Int32 and the text is a String.
		/// </summary>
		[OperationContract(Name = "CommentsAdd2")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Int32 CommentsAdd2(Int32 nOid, Int32 key1, String value1);
		/// <summary>
		/// Returns an Int64 instead of the Int32 that the obsolete form returns, while key1 remains
		/// Int32. Only the id and the returned value widen.
		/// </summary>
		[OperationContract(Name = "CommentsAdd2_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		Int64 CommentsAdd2_Long(Int64 nOid, Int32 key1, String value1);
		/// <summary>
		/// This comment add returns nothing, which is the difference between it and CommentsAdd2
		/// with the same arguments.
		/// </summary>
		[OperationContract(Name = "CommentsAdd")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Add")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(Int32 nOid, Int32 key1, String value1);
		/// <summary>
		/// Removes the comment stored under the Int32 key.
		/// </summary>
		[OperationContract(Name = "CommentsRemove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(Int32 nOid, Int32 key1);
		/// <summary>
		/// Clears every comment of the object with the given 32-bit id.
		/// </summary>
		[OperationContract(Name = "CommentsClear")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(Int32 nOid);
		/// <summary>
		/// This is the 64-bit id form of CommentsAdd. It still uses an Int32 key and returns void.
		/// </summary>
		[OperationContract(Name = "CommentsAdd_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Add")]
		void CommentsAdd_Long(Int64 nOid, Int32 key1, String value1);
		/// <summary>
		/// This is the 64-bit id form of CommentsRemove. The key stays Int32.
		/// </summary>
		[OperationContract(Name = "CommentsRemove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void CommentsRemove_Long(Int64 nOid, Int32 key1);
		/// <summary>
		/// This is the 64-bit id form of CommentsClear.
		/// </summary>
		[OperationContract(Name = "CommentsClear_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void CommentsClear_Long(Int64 nOid);
		/// <summary>
		/// Appends a nullable Int32 value to an external-links list. The family below addresses
		/// entries by Int32 position rather than by key.
		/// </summary>
		[OperationContract(Name = "ExternalLinksAdd")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(Int32 nOid, Nullable<Int32> value);
		/// <summary>
		/// Removes the external link at the given Int32 position. The contract does not say how
		/// later positions shift afterward.
		/// </summary>
		[OperationContract(Name = "ExternalLinksRemove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(Int32 nOid, Int32 nIndex);
		/// <summary>
		/// Clears all external links of the object with the given 32-bit id.
		/// </summary>
		[OperationContract(Name = "ExternalLinksClear")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(Int32 nOid);
		/// <summary>
		/// Exchanges the two external-link entries at positions nKey1 and nKey2.
		/// </summary>
		[OperationContract(Name = "ExternalLinksSwap")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);
		/// <summary>
		/// Moves the external-link entry from position nKeyFrom to position nKeyTo.
		/// </summary>
		[OperationContract(Name = "ExternalLinksMove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);
		/// <summary>
		/// This is the 64-bit form of ExternalLinksAdd. The appended value widens to
		/// Nullable&lt;Int64&gt;.
		/// </summary>
		[OperationContract(Name = "ExternalLinksAdd_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void ExternalLinksAdd_Long(Int64 nOid, Nullable<Int64> value);
		/// <summary>
		/// Uses a 64-bit object id, but the position stays Int32 in every _Long list operation.
		/// </summary>
		[OperationContract(Name = "ExternalLinksRemove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void ExternalLinksRemove_Long(Int64 nOid, Int32 nIndex);
		/// <summary>
		/// This is the 64-bit id form of ExternalLinksClear.
		/// </summary>
		[OperationContract(Name = "ExternalLinksClear_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void ExternalLinksClear_Long(Int64 nOid);
		/// <summary>
		/// This is the 64-bit id form of the swap. Both positions remain Int32.
		/// </summary>
		[OperationContract(Name = "ExternalLinksSwap_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void ExternalLinksSwap_Long(Int64 nOid, Int32 nKey1, Int32 nKey2);
		/// <summary>
		/// This is the 64-bit id form of the move. Both positions remain Int32.
		/// </summary>
		[OperationContract(Name = "ExternalLinksMove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void ExternalLinksMove_Long(Int64 nOid, Int32 nKeyFrom, Int32 nKeyTo);
		/// <summary>
		/// Appends a nullable Int32 value to the vacuum tool list, which follows the same
		/// positional Add, Remove, Clear, Swap and Move pattern as the external links.
		/// </summary>
		[OperationContract(Name = "VacuumToolListAdd")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void VacuumToolListAdd(Int32 nOid, Nullable<Int32> value);
		/// <summary>
		/// Removes the vacuum tool entry at the given Int32 position.
		/// </summary>
		[OperationContract(Name = "VacuumToolListRemove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void VacuumToolListRemove(Int32 nOid, Int32 nIndex);
		/// <summary>
		/// Clears the vacuum tool list of the object with the given 32-bit id.
		/// </summary>
		[OperationContract(Name = "VacuumToolListClear")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void VacuumToolListClear(Int32 nOid);
		/// <summary>
		/// Exchanges the vacuum tool entries at positions nKey1 and nKey2.
		/// </summary>
		[OperationContract(Name = "VacuumToolListSwap")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void VacuumToolListSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);
		/// <summary>
		/// Moves a vacuum tool entry from position nKeyFrom to position nKeyTo.
		/// </summary>
		[OperationContract(Name = "VacuumToolListMove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void VacuumToolListMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);
		/// <summary>
		/// This is the 64-bit form of VacuumToolListAdd, with a Nullable&lt;Int64&gt; value.
		/// </summary>
		[OperationContract(Name = "VacuumToolListAdd_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void VacuumToolListAdd_Long(Int64 nOid, Nullable<Int64> value);
		/// <summary>
		/// This is the 64-bit id form of the positional remove, and the position is still Int32.
		/// </summary>
		[OperationContract(Name = "VacuumToolListRemove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void VacuumToolListRemove_Long(Int64 nOid, Int32 nIndex);
		/// <summary>
		/// This is the 64-bit id form of VacuumToolListClear.
		/// </summary>
		[OperationContract(Name = "VacuumToolListClear_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void VacuumToolListClear_Long(Int64 nOid);
		/// <summary>
		/// This is the 64-bit id form of the vacuum tool swap.
		/// </summary>
		[OperationContract(Name = "VacuumToolListSwap_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void VacuumToolListSwap_Long(Int64 nOid, Int32 nKey1, Int32 nKey2);
		/// <summary>
		/// This is the 64-bit id form of the vacuum tool move.
		/// </summary>
		[OperationContract(Name = "VacuumToolListMove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void VacuumToolListMove_Long(Int64 nOid, Int32 nKeyFrom, Int32 nKeyTo);
		/// <summary>
		/// Appends a nullable Int32 value to the board holes list, using the same positional
		/// pattern as the other lists.
		/// </summary>
		[OperationContract(Name = "BoardHolesAdd")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardHolesAdd(Int32 nOid, Nullable<Int32> value);
		/// <summary>
		/// Removes the board hole entry at the given Int32 position.
		/// </summary>
		[OperationContract(Name = "BoardHolesRemove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardHolesRemove(Int32 nOid, Int32 nIndex);
		/// <summary>
		/// Clears all board hole entries for the given 32-bit id.
		/// </summary>
		[OperationContract(Name = "BoardHolesClear")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardHolesClear(Int32 nOid);
		/// <summary>
		/// Exchanges the board hole entries at positions nKey1 and nKey2.
		/// </summary>
		[OperationContract(Name = "BoardHolesSwap")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardHolesSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);
		/// <summary>
		/// Moves a board hole entry from position nKeyFrom to position nKeyTo.
		/// </summary>
		[OperationContract(Name = "BoardHolesMove")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void BoardHolesMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);
		/// <summary>
		/// This is the 64-bit form of BoardHolesAdd, with a Nullable&lt;Int64&gt; value.
		/// </summary>
		[OperationContract(Name = "BoardHolesAdd_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void BoardHolesAdd_Long(Int64 nOid, Nullable<Int64> value);
		/// <summary>
		/// This is the 64-bit id form of BoardHolesRemove, with an Int32 position.
		/// </summary>
		[OperationContract(Name = "BoardHolesRemove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void BoardHolesRemove_Long(Int64 nOid, Int32 nIndex);
		/// <summary>
		/// This is the 64-bit id form of BoardHolesClear.
		/// </summary>
		[OperationContract(Name = "BoardHolesClear_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void BoardHolesClear_Long(Int64 nOid);
		/// <summary>
		/// This is the 64-bit id form of BoardHolesSwap.
		/// </summary>
		[OperationContract(Name = "BoardHolesSwap_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void BoardHolesSwap_Long(Int64 nOid, Int32 nKey1, Int32 nKey2);
		/// <summary>
		/// This is the 64-bit id form of BoardHolesMove, the last operation of the contract.
		/// </summary>
		[OperationContract(Name = "BoardHolesMove_Long")]
		[FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
		void BoardHolesMove_Long(Int64 nOid, Int32 nKeyFrom, Int32 nKeyTo);
	}
	#endregion //IGridBoardService Interface definition
}
