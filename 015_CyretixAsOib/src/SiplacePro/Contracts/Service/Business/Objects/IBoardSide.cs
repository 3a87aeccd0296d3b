/*
 * Declares the remote service contract that clients call to read and change one board side object
 * held by a server. Nearly every operation names its target object by an object id, a parent id
 * and a server id, and most come in pairs: an obsolete form with Int32 ids and a "_Long" form with
 * Int64 ids that callers are told to use. Operations named get_ and set_ read or write one value
 * each, "Ref" operations work with a coupler id rather than the object, and operations named
 * ...Add, ...Remove, ...Clear, ...Swap and ...Move edit one list or keyed collection on the board
 * side. Creation operations return a new BoardSide data object, which the other operations then
 * address through its ids.
 */
using System;
using System.ServiceModel;
using System.Drawing;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means a client can only open this contract over a binding that supports
    /// sessions, so every call made through one proxy belongs to the same session. The namespace
    /// string is part of each operation's action and message names on the wire, so changing it
    /// breaks clients built against the current value. Because the interface inherits IChannelPing,
    /// every implementation must also provide that interface's members.
    /// </summary>
    [ServiceContract( Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardSide", SessionMode = SessionMode.Required )]
    public interface IBoardSide : IChannelPing
    {  
        #region Method interfaces of type BoardSide
               
        /// <summary>
        /// Returns the current state of the board side as a BoardSide data object. A BoardSide a
        /// client already holds is a deserialized copy and does not follow later set_ calls, so it
        /// has to be fetched again with this call or Reload_Long. Like every obsolete operation
        /// here, [Obsolete] only causes a compiler warning for callers, and the operation stays
        /// published in the contract.
        /// </summary>
        [ OperationContract( Name = "Reload" )]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BoardSide Reload( Int32 nOid, Int32 nParentId, Int32 nServerId );

        /// <summary>
        /// The Int64 form of Reload. WCF requires unique operation names within a contract, and the
        /// "_Long" suffix in both the method name and the Name value keeps the two forms apart on
        /// the wire.
        /// </summary>
        [ OperationContract( Name = "Reload_Long" )]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        BoardSide Reload_Long( Int64 nOid, Int64 nParentId, Int64 nServerId );

        /// <summary>
        /// Has an [Obsolete] with no message, so the compiler warning names no replacement. The aid
        /// parameter uses the typed AssociationId, while the other two AssociationChanged forms
        /// pass the association as a plain Int32.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

        /// <summary>
        /// No Name is given, so the wire operation name defaults to the method name; renaming the
        /// method therefore changes the contract that existing clients call.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int( Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid );

        /// <summary>
        /// The non-obsolete form of AssociationChanged. Only the three ids widen to Int64; the
        /// association value aid stays Int32.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        void AssociationChanged_Int_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid );

        /// <summary>
        /// Takes no ids and returns a new BoardSide. The ids inside the returned object are what
        /// the id-based operations in this contract take to address it afterwards.
        /// </summary>
        [ OperationContract( Name = "Create" )]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        BoardSide	Create();

        /// <summary>
        /// Creates a board side from a BoardSide data object sent by the client. This is the
        /// object-based alternative to the long parameter lists of CreateInitialized and
        /// CreateInitialized_Int.
        /// </summary>
        [ OperationContract( Name = "CreateWithInitialData" )]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        BoardSide	CreateWithInitialData( BoardSide dcInitializeData );
        
        /// <summary>
        /// Returns a Boolean computed for the addressed board side instead of a stored field. Only
        /// the method name links it to the coordinate system value that set_CoordSys and
        /// set_CoordSys_Int write.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean			IsLeftCoordSys( Int32 nOid, Int32 nParentId, Int32 nServerId );

        /// <summary>
        /// Int64-id form of IsLeftCoordSys.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        Boolean			IsLeftCoordSys_Long( Int64 nOid, Int64 nParentId, Int64 nServerId );

        /// <summary>
        /// Adds a new fiducial placement to the board side and returns it. fiducialType is
        /// nullable, so a caller can send no value at all; what the server does in that case is not
        /// defined by this contract.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement	AddNewDetectionInkspot( Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? fiducialType );

        /// <summary>
        /// Int64-id form. Here fiducialType widens to Int64? together with the ids, which is not
        /// the case for the Int32 list indexes further down.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        FiducialPlacement	AddNewDetectionInkspot_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? fiducialType );
        
        /// <summary>
        /// Returns a computed Int32 count for the board side. The result stays Int32 in the
        /// Int64-id form as well.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32		CalculateCountOfRepresentativePanels( Int32 nOid, Int32 nParentId, Int32 nServerId );

        /// <summary>
        /// Int64-id form of CalculateCountOfRepresentativePanels.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        Int32		CalculateCountOfRepresentativePanels_Long( Int64 nOid, Int64 nParentId, Int64 nServerId );
        
        /// <summary>
        /// Creates a sub panel from two sizes and two offsets and returns it as a PanelMatrix. The
        /// contract declares no units and no valid ranges for the four Double values, so any
        /// checking happens on the server side.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PanelMatrix	CreateSubPanel( Int32 nOid, Int32 nParentId, Int32 nServerId, Double dSizeX, Double dSizeY, Double dOffsetX, Double dOffsetY );
        
        /// <summary>
        /// Int64-id form of CreateSubPanel, with the same four Double parameters in the same order,
        /// sizes before offsets.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        PanelMatrix	CreateSubPanel_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, Double dSizeX, Double dSizeY, Double dOffsetX, Double dOffsetY );
        
        /// <summary>
        /// Looks up a placement by its reference designator string and reports a Boolean. An
        /// unmatched or null designator either returns false or arrives as the declared fault;
        /// which one depends on the implementation.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean		IsPanelInkSpot( Int32 nOid, Int32 nParentId, Int32 nServerId, String strRefDes );
        
        /// <summary>
        /// Int64-id form of IsPanelInkSpot.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        Boolean		IsPanelInkSpot_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, String strRefDes );

        /// <summary>
        /// Checks whether a component placement, given by a nullable id, belongs to this board
        /// side.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean		IsComponentPlacementOnSide( Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? cp );

        /// <summary>
        /// Int64-id form. The component placement id widens to Int64? together with the board side
        /// ids.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        Boolean		IsComponentPlacementOnSide_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? cp );

        /// <summary>
        /// Maps a component placement id to the Panel that holds it. The Panel comes back as a
        /// serialized copy.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Panel GetPanelFromComponentPlacement(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? cp);

        /// <summary>
        /// Int64-id form of GetPanelFromComponentPlacement.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Panel GetPanelFromComponentPlacement_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? cp);

        /// <summary>
        /// Besides returning the Panel, this also returns row and column values through out
        /// parameters. WCF carries those in the reply message, so they hold values only after a
        /// call that succeeds, not after a fault.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Panel      GetPanelFromFiducialPlacement( Int32 nOid, Int32 nParentId, Int32 nServerId, String strRefDes, out Int32 nRow, out Int32 nColumn );

        /// <summary>
        /// Int64-id form. The row and column outputs stay Int32.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        Panel      GetPanelFromFiducialPlacement_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, String strRefDes, out Int32 nRow, out Int32 nColumn );
        
        /// <summary>
        /// The same lookup by reference designator as GetPanelFromFiducialPlacement, but with no
        /// row and column outputs. It gets its own name because WCF forbids two operations with the
        /// same name.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Panel      GetPanelFromFiducialPlacement2( Int32 nOid, Int32 nParentId, Int32 nServerId, String strRefDes );
        
        /// <summary>
        /// Int64-id form of GetPanelFromFiducialPlacement2.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        Panel      GetPanelFromFiducialPlacement2_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, String strRefDes );

        /// <summary>
        /// Returns the fiducial placement found by its reference designator string, as a serialized
        /// copy.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement GetFiducialPlacement( Int32 nOid, Int32 nParentId, Int32 nServerId, String strRefDes );

        /// <summary>
        /// Int64-id form of GetFiducialPlacement.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        FiducialPlacement GetFiducialPlacement_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, String strRefDes );
        
        /// <summary>
        /// Adds a fiducial and returns the new placement. It takes a key reference string in
        /// addition to the nullable fiducialType that AddNewDetectionInkspot and
        /// AddNewGlobalInkspot also take.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement	AddNewFiducial( Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? fiducialType, String strKeyRef );
        
        /// <summary>
        /// Int64-id form of AddNewFiducial. fiducialType widens to Int64?, while strKeyRef stays a
        /// string.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        FiducialPlacement	AddNewFiducial_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? fiducialType, String strKeyRef );
        
        /// <summary>
        /// Same parameter shape as AddNewFiducial, and it also returns a FiducialPlacement.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement	AddNewInkspot( Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? fiducialType, String strKeyRef );

        /// <summary>
        /// Int64-id form of AddNewInkspot.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        FiducialPlacement	AddNewInkspot_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? fiducialType, String strKeyRef );
        
        /// <summary>
        /// Unlike AddNewInkspot, this takes no key reference string.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement	AddNewGlobalInkspot( Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? fiducialType );

        /// <summary>
        /// Int64-id form of AddNewGlobalInkspot.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        FiducialPlacement	AddNewGlobalInkspot_Long( Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? fiducialType );
        
        /// <summary>
        /// Returns a Boolean for the addressed board side. The contract does not say which contents
        /// count toward it.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool		    IsBoardSideEmpty( Int32 nOid, Int32 nParentId, Int32 nServerId );
        
        /// <summary>
        /// Int64-id form of IsBoardSideEmpty.
        /// </summary>
        [ OperationContract ]
        [ FaultContract( typeof( SiplaceProInterfaceFault ))]
        bool		    IsBoardSideEmpty_Long( Int64 nOid, Int64 nParentId, Int64 nServerId );
        
        /// <summary>
        /// The get_ and set_ operations map accessor-style method names to one operation each. The
        /// setters return nothing, so a caller sees the stored value only by reading it back or by
        /// calling Reload_Long. Name is set explicitly here to the method's own name, so renaming
        /// the method alone does not change the wire name.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointX(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// Int64-id form of set_OffsetZeroPointX, which sets the X offset from a Double.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// Sets the Y offset. Together with set_OffsetZeroPointX it forms the offset pair that
        /// CreateInitialized takes as dOffsetZeroPointX and dOffsetZeroPointY.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointY(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);
        
        [OperationContract(Name = "set_OffsetZeroPointY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);
        
        /// <summary>
        /// Sets a Boolean flag on the addressed board side. CreateInitialized takes the same value
        /// as bOmit.
        /// </summary>
        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);
        
        [OperationContract(Name = "set_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
        
        /// <summary>
        /// Sends a System.Drawing.Color value, which is why the file imports System.Drawing.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Drawing.Color value);

        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Drawing.Color value);

        /// <summary>
        /// Takes the coordinate system as a plain Int32 instead of the CoordSys enum. An integer
        /// that matches no enum member still passes the contract, so checking it is left to the
        /// server.
        /// </summary>
        [OperationContract(Name = "set_CoordSys_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordSys_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);
        
        /// <summary>
        /// The only non-obsolete setter for the coordinate system. The Int64-id form exists only
        /// for the Int32 value, so new callers pass the enum's integer value.
        /// </summary>
        [OperationContract(Name = "set_CoordSys_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CoordSys_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Takes the typed CoordSys enum. It exists only with Int32 ids and is obsolete.
        /// </summary>
        [OperationContract(Name = "set_CoordSys")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordSys(Int32 nOid, Int32 nParentId, Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys value);
        
        /// <summary>
        /// Sets a Double value. Its Int64-id form is set_Standoff_Long.
        /// </summary>
        [OperationContract(Name = "set_Standoff")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Standoff(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        [OperationContract(Name = "set_Standoff_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Standoff_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);
        
        /// <summary>
        /// The front print limit. Together with set_PrintRearLimit it forms a front and rear pair,
        /// and both are Double values sent separately.
        /// </summary>
        [OperationContract(Name = "set_PrintFrontLimit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrintFrontLimit(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        [OperationContract(Name = "set_PrintFrontLimit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintFrontLimit_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// The rear print limit, paired with set_PrintFrontLimit. The contract does not require the
        /// two to be set in any order.
        /// </summary>
        [OperationContract(Name = "set_PrintRearLimit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrintRearLimit(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);
        
        [OperationContract(Name = "set_PrintRearLimit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintRearLimit_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);
        
        /// <summary>
        /// The value is a reference string, not an id. CreateInitialized takes the same value as
        /// strGlobalInkSpotRef.
        /// </summary>
        [OperationContract(Name = "set_GlobalInkSpotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GlobalInkSpotRef(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String value);

        [OperationContract(Name = "set_GlobalInkSpotRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalInkSpotRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String value);

        /// <summary>
        /// Sets a Boolean flag. CreateInitialized takes it as bTransparent.
        /// </summary>
        [OperationContract(Name = "set_Transparent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Transparent(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_Transparent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Transparent_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);

        /// <summary>
        /// Takes the board orientation as an Int32 instead of the BoardOrientation enum, in the
        /// same pattern as set_CoordSys_Int.
        /// </summary>
        [OperationContract(Name = "set_DefaultBoardOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultBoardOrientation_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);

        /// <summary>
        /// The only non-obsolete setter for the default orientation, so callers pass the enum as an
        /// integer.
        /// </summary>
        [OperationContract(Name = "set_DefaultBoardOrientation_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultBoardOrientation_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Typed BoardOrientation form, available only with Int32 ids.
        /// </summary>
        [OperationContract(Name = "set_DefaultBoardOrientation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultBoardOrientation(Int32 nOid, Int32 nParentId, Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation value);
        
        /// <summary>
        /// A second reference string kept apart from set_GlobalInkSpotRef. CreateInitialized takes
        /// it as strGlobalDetectionInkSpotRef.
        /// </summary>
        [OperationContract(Name = "set_GlobalDetectionInkSpotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GlobalDetectionInkSpotRef(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String value);

        [OperationContract(Name = "set_GlobalDetectionInkSpotRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalDetectionInkSpotRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String value);

        /// <summary>
        /// Sets a Double value. CreateInitialized takes it as dInterferingEdgeZ.
        /// </summary>
        [OperationContract(Name = "set_InterferingEdgeZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InterferingEdgeZ(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        [OperationContract(Name = "set_InterferingEdgeZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InterferingEdgeZ_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// Sets a Boolean. CreateInitialized takes it as bUseExtendedFiducialSet.
        /// </summary>
        [OperationContract(Name = "set_UseExtendedFiducialSet")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseExtendedFiducialSet(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_UseExtendedFiducialSet_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseExtendedFiducialSet_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);

        /// <summary>
        /// The get_...Ni and plain get_... forms share one signature and one return type; the
        /// contract gives no other difference between them, so which to call depends on the server
        /// implementation.
        /// </summary>
        [OperationContract(Name = "get_SupportPinListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList get_SupportPinListNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        [OperationContract(Name = "get_SupportPinList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList get_SupportPinList(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        /// <summary>
        /// Assigns the support pin list by a nullable id. Sending null is allowed by the contract,
        /// and what it does is up to the server.
        /// </summary>
        [OperationContract(Name = "set_SupportPinList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SupportPinList(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);
        
        /// <summary>
        /// The Ref setter takes an id named nCouplerOid rather than a list id. The matching getter
        /// returns the plain Int32 id, not the list.
        /// </summary>
        [OperationContract(Name = "set_SupportPinListRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SupportPinListRef(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? nCouplerOid);

        /// <summary>
        /// Returns a non-nullable Int32, so this contract cannot signal "no reference" as null. Any
        /// such case needs an agreed sentinel value or a fault.
        /// </summary>
        [OperationContract(Name = "get_SupportPinListRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_SupportPinListRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// The Int64-id forms below repeat the Ni, plain, set and Ref pattern of the support pin
        /// list, with the value ids widened to Int64.
        /// </summary>
        [OperationContract(Name = "get_SupportPinListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList get_SupportPinListNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_SupportPinList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList get_SupportPinList_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// The value widens to Int64? together with the ids.
        /// </summary>
        [OperationContract(Name = "set_SupportPinList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportPinList_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);

        [OperationContract(Name = "set_SupportPinListRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportPinListRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? nCouplerOid);

        /// <summary>
        /// Returns Int64, matching the Int64? that set_SupportPinListRef_Long takes.
        /// </summary>
        [OperationContract(Name = "get_SupportPinListRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_SupportPinListRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// A Boolean switch. set_WarpageMaximum sets the related Double value in a separate call.
        /// </summary>
        [OperationContract(Name = "set_UseCustomWarpage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomWarpage(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_UseCustomWarpage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomWarpage_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);

        /// <summary>
        /// Sets a Double. The contract defines no units and no range for it.
        /// </summary>
        [OperationContract(Name = "set_WarpageMaximum")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WarpageMaximum(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        [OperationContract(Name = "set_WarpageMaximum_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarpageMaximum_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// Sets a Boolean flag on the addressed board side.
        /// </summary>
        [OperationContract(Name = "set_ComponentShortageTracking")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentShortageTracking(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_ComponentShortageTracking_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShortageTracking_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);

        /// <summary>
        /// Sets a Boolean. The string values written by set_ProductGroupName and set_GroupGuid are
        /// set through their own operations.
        /// </summary>
        [OperationContract(Name = "set_BoardGrouping")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardGrouping(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_BoardGrouping_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardGrouping_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
        
        /// <summary>
        /// Sets a string value. A null string is allowed to travel, and the contract says nothing
        /// about how it is stored.
        /// </summary>
        [OperationContract(Name = "set_ProductGroupName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductGroupName(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String value);

        [OperationContract(Name = "set_ProductGroupName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductGroupName_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String value);

        /// <summary>
        /// The value is sent as a string, not a System.Guid, so the contract does not check its
        /// format.
        /// </summary>
        [OperationContract(Name = "set_GroupGuid")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GroupGuid(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String value);

        [OperationContract(Name = "set_GroupGuid_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GroupGuid_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String value);

        /// <summary>
        /// The correction method as an Int32, in the same pattern as the other _Int setters.
        /// </summary>
        [OperationContract(Name = "set_CorrectionMethod_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CorrectionMethod_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);

        /// <summary>
        /// The only non-obsolete setter for the correction method.
        /// </summary>
        [OperationContract(Name = "set_CorrectionMethod_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CorrectionMethod_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Typed PositionCorrectionMethod form, available only with Int32 ids.
        /// </summary>
        [OperationContract(Name = "set_CorrectionMethod")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CorrectionMethod(Int32 nOid, Int32 nParentId, Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PositionCorrectionMethod value);

        /// <summary>
        /// The production sequence as an Int32.
        /// </summary>
        [OperationContract(Name = "set_ProductionSequence_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductionSequence_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);

        /// <summary>
        /// The only non-obsolete setter for the production sequence.
        /// </summary>
        [OperationContract(Name = "set_ProductionSequence_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductionSequence_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Typed BoardSideProductionSequence form, available only with Int32 ids.
        /// </summary>
        [OperationContract(Name = "set_ProductionSequence")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductionSequence(Int32 nOid, Int32 nParentId, Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSideProductionSequence value);

        /// <summary>
        /// Sets a Boolean flag on the addressed board side.
        /// </summary>
        [OperationContract(Name = "set_CountAsAssembledPCB")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CountAsAssembledPCB(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_CountAsAssembledPCB_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CountAsAssembledPCB_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
        
        /// <summary>
        /// Exists only as an Int32-value setter; this contract declares no typed enum form for the
        /// weight class.
        /// </summary>
        [OperationContract(Name = "set_BoardWeightClass_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardWeightClass_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);
        
        /// <summary>
        /// Int64-id form of set_BoardWeightClass_Int.
        /// </summary>
        [OperationContract(Name = "set_BoardWeightClass_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardWeightClass_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Sets an Int32 value. The unit of the time is not declared in the contract.
        /// </summary>
        [OperationContract(Name = "set_FiducialMeasurementExpirationTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialMeasurementExpirationTime(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);

        [OperationContract(Name = "set_FiducialMeasurementExpirationTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialMeasurementExpirationTime_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Sets a Boolean flag on the addressed board side.
        /// </summary>
        [OperationContract(Name = "set_BarcodeLocatedOnTheOtherSide")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeLocatedOnTheOtherSide(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_BarcodeLocatedOnTheOtherSide_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeLocatedOnTheOtherSide_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);

        /// <summary>
        /// Sets a Boolean flag on the addressed board side.
        /// </summary>
        [OperationContract(Name = "set_EnforceMeasureOfHeightMeasurementPoints")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EnforceMeasureOfHeightMeasurementPoints(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_EnforceMeasureOfHeightMeasurementPoints_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnforceMeasureOfHeightMeasurementPoints_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
        
        /// <summary>
        /// Only an Int32-value form exists, as with set_BoardWeightClass_Int.
        /// </summary>
        [OperationContract(Name = "set_DualGantryAlignmentPositionCorrectionMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DualGantryAlignmentPositionCorrectionMode_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);

        [OperationContract(Name = "set_DualGantryAlignmentPositionCorrectionMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DualGantryAlignmentPositionCorrectionMode_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// The variant-specific stencil image has only Int64-id operations, with no obsolete Int32
        /// forms. The Ni, plain, set and Ref pattern matches the support pin list.
        /// </summary>
        [OperationContract(Name = "get_VariantSpecificStencilImageNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImage get_VariantSpecificStencilImageNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_VariantSpecificStencilImage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImage get_VariantSpecificStencilImage_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Assigns the stencil image by a nullable Int64 id.
        /// </summary>
        [OperationContract(Name = "set_VariantSpecificStencilImage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VariantSpecificStencilImage_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);

        /// <summary>
        /// Takes a coupler id, like the other Ref setters.
        /// </summary>
        [OperationContract(Name = "set_VariantSpecificStencilImageRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VariantSpecificStencilImageRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? nCouplerOid);

        /// <summary>
        /// Returns a non-nullable Int64 id.
        /// </summary>
        [OperationContract(Name = "get_VariantSpecificStencilImageRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_VariantSpecificStencilImageRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// A Boolean switch. set_CustomVacuumToolingDelayTime sets the related Int32 value in a
        /// separate call.
        /// </summary>
        [OperationContract(Name = "set_UseCustomVacuumToolingDelayTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomVacuumToolingDelayTime(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_UseCustomVacuumToolingDelayTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomVacuumToolingDelayTime_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);

        /// <summary>
        /// The conveyor support tool follows the same Ni, plain, set and Ref pattern, returning a
        /// ConveyorSupportToolType data object.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportToolNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType get_ConveyorSupportToolNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_ConveyorSupportTool")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType get_ConveyorSupportTool(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Assigns the tool by a nullable Int32 id.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportTool")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportTool(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);

        [OperationContract(Name = "set_ConveyorSupportToolRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportToolRef(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? nCouplerOid);

        /// <summary>
        /// Returns a non-nullable Int32 id.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportToolRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_ConveyorSupportToolRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Int64-id forms of the conveyor support tool operations follow.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportToolNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType get_ConveyorSupportToolNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_ConveyorSupportTool_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolType get_ConveyorSupportTool_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// The value widens to Int64?.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportTool_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportTool_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);

        [OperationContract(Name = "set_ConveyorSupportToolRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportToolRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? nCouplerOid);

        /// <summary>
        /// Returns Int64, matching the Ref setter above.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportToolRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_ConveyorSupportToolRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
        
        /// <summary>
        /// Sets an Int32 value. The unit of the delay is not declared in the contract.
        /// </summary>
        [OperationContract(Name = "set_CustomVacuumToolingDelayTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomVacuumToolingDelayTime(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);

        [OperationContract(Name = "set_CustomVacuumToolingDelayTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomVacuumToolingDelayTime_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Takes a plain Int32 with no _Int suffix, and no typed form of it is declared in this
        /// contract.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportToolMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportToolMode(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);
        
        [OperationContract(Name = "set_ConveyorSupportToolMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportToolMode_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// A get_ and set_ pair for one Boolean, available with both id widths.
        /// </summary>
        [OperationContract(Name = "get_Mirrored")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Boolean get_Mirrored(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        [OperationContract(Name = "set_Mirrored")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Mirrored(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        /// <summary>
        /// Int64-id getter for the Mirrored value.
        /// </summary>
        [OperationContract(Name = "get_Mirrored_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Boolean get_Mirrored_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Int64-id setter for the Mirrored value.
        /// </summary>
        [OperationContract(Name = "set_Mirrored_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Mirrored_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
        
        /// <summary>
        /// Returns an untyped ArrayList, so the client has to cast each element. Elements whose
        /// types the serializer does not know fail to serialize.
        /// </summary>
        [OperationContract(Name = "get_InkSpotNameListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_InkSpotNameListNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        /// <summary>
        /// Same signature as the Ni form.
        /// </summary>
        [OperationContract(Name = "get_InkSpotNameList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_InkSpotNameList(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Int64-id forms of the ink spot name list.
        /// </summary>
        [OperationContract(Name = "get_InkSpotNameListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_InkSpotNameListNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_InkSpotNameList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_InkSpotNameList_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
        
        /// <summary>
        /// A get_ and set_ pair for one string.
        /// </summary>
        [OperationContract(Name = "get_InkSpotName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.String get_InkSpotName(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        [OperationContract(Name = "set_InkSpotName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpotName(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String value);

        /// <summary>
        /// Int64-id getter for the ink spot name.
        /// </summary>
        [OperationContract(Name = "get_InkSpotName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.String get_InkSpotName_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "set_InkSpotName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpotName_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String value);

        /// <summary>
        /// The ink spot is returned as a FiducialPlacement, the same type that the AddNew...
        /// operations return.
        /// </summary>
        [OperationContract(Name = "get_InkSpotNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpotNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        [OperationContract(Name = "get_InkSpot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpot(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        /// <summary>
        /// Assigns the ink spot by a nullable id.
        /// </summary>
        [OperationContract(Name = "set_InkSpot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpot(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);
        
        [OperationContract(Name = "set_InkSpotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpotRef(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? nCouplerOid);
        
        /// <summary>
        /// Returns a non-nullable Int32 id.
        /// </summary>
        [OperationContract(Name = "get_InkSpotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_InkSpotRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Int64-id forms of the ink spot operations.
        /// </summary>
        [OperationContract(Name = "get_InkSpotNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpotNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_InkSpot_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpot_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// The value widens to Int64?.
        /// </summary>
        [OperationContract(Name = "set_InkSpot_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpot_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);

        [OperationContract(Name = "set_InkSpotRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpotRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? nCouplerOid);

        /// <summary>
        /// Returns Int64, matching set_InkSpotRef_Long.
        /// </summary>
        [OperationContract(Name = "get_InkSpotRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_InkSpotRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Returns the board side type as a plain Int32.
        /// </summary>
        [OperationContract(Name = "get_BoardSideType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_BoardSideType_Int(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// The non-obsolete way to read the board side type. Callers get an Int32 and map it to the
        /// enum themselves.
        /// </summary>
        [OperationContract(Name = "get_BoardSideType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_BoardSideType_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
        
        /// <summary>
        /// Typed form returning the BoardSide enum from the Types namespace. It has the same simple
        /// name as the BoardSide data object returned by Reload but is a different type.
        /// </summary>
        [OperationContract(Name = "get_BoardSideType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide get_BoardSideType(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Marked [Obsolete] with no message even though it is the Int64-id form, so the plain
        /// Int32 result of get_BoardSideType_Int_Long is what remains for non-obsolete callers.
        /// </summary>
        [OperationContract(Name = "get_BoardSideType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide get_BoardSideType_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
        
        /// <summary>
        /// Returns an Int32 count, also in the Int64-id form.
        /// </summary>
        [OperationContract(Name = "get_SubPanelCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 get_SubPanelCount(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_SubPanelCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Int32 get_SubPanelCount_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Setter only: this contract has no get_Name, so callers read the name from the BoardSide
        /// object returned by Reload_Long.
        /// </summary>
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String value);

        [OperationContract(Name = "set_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String value);

        /// <summary>
        /// The barcode fiducial follows the Ni, plain, set and Ref pattern, returning a
        /// FiducialPlacement.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducialNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducialNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        [OperationContract(Name = "get_BarcodeFiducial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducial(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        /// <summary>
        /// Assigns the barcode fiducial by a nullable id.
        /// </summary>
        [OperationContract(Name = "set_BarcodeFiducial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducial(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);
        
        [OperationContract(Name = "set_BarcodeFiducialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialRef(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? nCouplerOid);
        
        /// <summary>
        /// Returns a non-nullable Int32 id.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_BarcodeFiducialRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Int64-id forms of the barcode fiducial operations.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducialNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducialNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_BarcodeFiducial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducial_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
        
        /// <summary>
        /// The value widens to Int64?.
        /// </summary>
        [OperationContract(Name = "set_BarcodeFiducial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducial_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);

        [OperationContract(Name = "set_BarcodeFiducialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? nCouplerOid);

        /// <summary>
        /// Returns Int64.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_BarcodeFiducialRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
        
        /// <summary>
        /// Returns an Int32 count, which stays Int32 in the Int64-id form.
        /// </summary>
        [OperationContract(Name = "get_TotalPanelCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_TotalPanelCount(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_TotalPanelCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_TotalPanelCount_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// The placement list follows the Ni, plain, set and Ref pattern. CreateInitialized takes
        /// the list as a non-nullable Int32 objPlacementList.
        /// </summary>
        [OperationContract(Name = "get_PlacementListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        [OperationContract(Name = "get_PlacementList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        /// <summary>
        /// Assigns the placement list by a nullable id.
        /// </summary>
        [OperationContract(Name = "set_PlacementList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementList(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);
        
        [OperationContract(Name = "set_PlacementListRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementListRef(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? nCouplerOid);
        
        /// <summary>
        /// Returns a non-nullable Int32 id.
        /// </summary>
        [OperationContract(Name = "get_PlacementListRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_PlacementListRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Int64-id forms of the placement list operations.
        /// </summary>
        [OperationContract(Name = "get_PlacementListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_PlacementList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// The value widens to Int64?.
        /// </summary>
        [OperationContract(Name = "set_PlacementList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementList_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);

        [OperationContract(Name = "set_PlacementListRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementListRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? nCouplerOid);

        /// <summary>
        /// Returns Int64.
        /// </summary>
        [OperationContract(Name = "get_PlacementListRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_PlacementListRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// A get_ and set_ pair for one Boolean.
        /// </summary>
        [OperationContract(Name = "get_IsBoardSideHeavy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Boolean get_IsBoardSideHeavy(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        [OperationContract(Name = "set_IsBoardSideHeavy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsBoardSideHeavy(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "get_IsBoardSideHeavy_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Boolean get_IsBoardSideHeavy_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "set_IsBoardSideHeavy_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsBoardSideHeavy_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
        
        /// <summary>
        /// Child panels are keyed by a string, unlike the index-based lists below. The value is a
        /// nullable panel id.
        /// </summary>
        [OperationContract(Name = "ChildPanelsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String key1, System.Int32? value1);        
        
        /// <summary>
        /// Removes by string key. The contract does not say what happens for a key that is not
        /// present.
        /// </summary>
        [OperationContract(Name = "ChildPanelsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String key1);        
        
        /// <summary>
        /// Empties the child panel collection of the addressed board side in one call.
        /// </summary>
        [OperationContract(Name = "ChildPanelsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsClear(Int32 nOid, Int32 nParentId, Int32 nServerId);        

        /// <summary>
        /// Int64-id form. The key stays a string and the value widens to Int64?.
        /// </summary>
        [OperationContract(Name = "ChildPanelsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String key1, System.Int64? value1);        

        /// <summary>
        /// Int64-id form of ChildPanelsRemove.
        /// </summary>
        [OperationContract(Name = "ChildPanelsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String key1);        

        /// <summary>
        /// Int64-id form of ChildPanelsClear.
        /// </summary>
        [OperationContract(Name = "ChildPanelsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);        

        /// <summary>
        /// The Barcodes operations edit an ordered list: Add appends a nullable id, and Remove,
        /// Swap and Move address entries by Int32 position.
        /// </summary>
        [OperationContract(Name = "BarcodesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);        
        
        /// <summary>
        /// Removes the entry at nIndex. An out-of-range index surfaces through the declared fault
        /// or another server error.
        /// </summary>
        [OperationContract(Name = "BarcodesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nIndex);        
        
        [OperationContract(Name = "BarcodesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesClear(Int32 nOid, Int32 nParentId, Int32 nServerId);        
        
        /// <summary>
        /// Exchanges the entries at two positions. For example, with entries [a, b, c], nKey1 = 0
        /// and nKey2 = 2 give [c, b, a] if the positions are zero-based, which the contract does
        /// not state.
        /// </summary>
        [OperationContract(Name = "BarcodesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesSwap(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nKey1, System.Int32 nKey2);
        
        /// <summary>
        /// Moves the entry at nKeyFrom to nKeyTo. Unlike Swap, the entries in between shift, so the
        /// result depends on the order the server applies removal and insertion.
        /// </summary>
        [OperationContract(Name = "BarcodesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesMove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>
        /// In the Int64-id forms, only the ids and the added value widen; positions stay Int32.
        /// </summary>
        [OperationContract(Name = "BarcodesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);        

        /// <summary>
        /// Int64-id form of BarcodesRemove.
        /// </summary>
        [OperationContract(Name = "BarcodesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nIndex);        

        /// <summary>
        /// Int64-id form of BarcodesClear.
        /// </summary>
        [OperationContract(Name = "BarcodesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);        

        /// <summary>
        /// Int64-id form of BarcodesSwap.
        /// </summary>
        [OperationContract(Name = "BarcodesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesSwap_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nKey1, System.Int32 nKey2);

        /// <summary>
        /// Int64-id form of BarcodesMove.
        /// </summary>
        [OperationContract(Name = "BarcodesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesMove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>
        /// Same Add, Remove, Clear, Swap and Move list pattern as Barcodes, applied to process
        /// attributes.
        /// </summary>
        [OperationContract(Name = "ProcessAttributesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);        
        
        [OperationContract(Name = "ProcessAttributesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nIndex);        
        
        [OperationContract(Name = "ProcessAttributesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesClear(Int32 nOid, Int32 nParentId, Int32 nServerId);        
        
        [OperationContract(Name = "ProcessAttributesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesSwap(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nKey1, System.Int32 nKey2);
        
        [OperationContract(Name = "ProcessAttributesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesMove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>
        /// Int64-id forms of the process attribute operations; positions stay Int32.
        /// </summary>
        [OperationContract(Name = "ProcessAttributesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);        

        [OperationContract(Name = "ProcessAttributesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nIndex);        

        [OperationContract(Name = "ProcessAttributesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);        

        [OperationContract(Name = "ProcessAttributesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesSwap_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nKey1, System.Int32 nKey2);

        [OperationContract(Name = "ProcessAttributesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesMove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>
        /// Same list pattern again, for the vacuum tool list.
        /// </summary>
        [OperationContract(Name = "VacuumToolListAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);        
        
        [OperationContract(Name = "VacuumToolListRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nIndex);        
        
        [OperationContract(Name = "VacuumToolListClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListClear(Int32 nOid, Int32 nParentId, Int32 nServerId);        
        
        [OperationContract(Name = "VacuumToolListSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListSwap(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nKey1, System.Int32 nKey2);
        
        [OperationContract(Name = "VacuumToolListMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListMove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>
        /// Int64-id forms of the vacuum tool list operations; positions stay Int32.
        /// </summary>
        [OperationContract(Name = "VacuumToolListAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);        

        [OperationContract(Name = "VacuumToolListRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nIndex);        

        [OperationContract(Name = "VacuumToolListClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);        

        [OperationContract(Name = "VacuumToolListSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListSwap_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nKey1, System.Int32 nKey2);

        [OperationContract(Name = "VacuumToolListMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListMove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>
        /// Same list pattern again, for board holes.
        /// </summary>
        [OperationContract(Name = "BoardHolesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32? value);        
        
        [OperationContract(Name = "BoardHolesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nIndex);        
        
        [OperationContract(Name = "BoardHolesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesClear(Int32 nOid, Int32 nParentId, Int32 nServerId);        
        
        [OperationContract(Name = "BoardHolesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesSwap(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nKey1, System.Int32 nKey2);
        
        [OperationContract(Name = "BoardHolesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesMove(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>
        /// Int64-id forms of the board hole operations; positions stay Int32.
        /// </summary>
        [OperationContract(Name = "BoardHolesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int64? value);        

        [OperationContract(Name = "BoardHolesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nIndex);        

        [OperationContract(Name = "BoardHolesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);        

        [OperationContract(Name = "BoardHolesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesSwap_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nKey1, System.Int32 nKey2);

        [OperationContract(Name = "BoardHolesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesMove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);

        /// <summary>
        /// Creates a board side from separate values. Most of them are Nullable, so a caller can
        /// leave each one unset, while objPlacementList is a required Int32. Marked [Obsolete] with
        /// no message. The order of the 17 parameters is part of the contract and must match
        /// CreateInitialized_Int.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide CreateInitialized(System.Nullable<System.Double> dOffsetZeroPointX, System.Nullable<System.Double> dOffsetZeroPointY, System.Nullable<System.Boolean> bOmit, System.Int32 objPlacementList, System.Nullable<System.Drawing.Color> objColor, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys> objCoordSys, System.Nullable<System.Double> dStandoff, System.Nullable<System.Double> dPrintFrontLimit, System.Nullable<System.Double> dPrintRearLimit, System.String strGlobalInkSpotRef, System.Nullable<System.Boolean> bTransparent, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation> objDefaultBoardOrientation, System.String strGlobalDetectionInkSpotRef, System.Nullable<System.Double> dInterferingEdgeZ, System.String strGlobalBarcodeFiducialRef, System.Nullable<System.Boolean> bUseExtendedFiducialSet, System.String strName);

        /// <summary>
        /// The same creation with the CoordSys and BoardOrientation enums sent as nullable Int32
        /// values. It carries no Name, so the wire name is the method name, and it is not marked
        /// obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide CreateInitialized_Int(System.Nullable<System.Double> dOffsetZeroPointX, System.Nullable<System.Double> dOffsetZeroPointY, System.Nullable<System.Boolean> bOmit, System.Int32 objPlacementList, System.Nullable<System.Drawing.Color> objColor, System.Nullable<System.Int32> objCoordSys, System.Nullable<System.Double> dStandoff, System.Nullable<System.Double> dPrintFrontLimit, System.Nullable<System.Double> dPrintRearLimit, System.String strGlobalInkSpotRef, System.Nullable<System.Boolean> bTransparent, System.Nullable<System.Int32> objDefaultBoardOrientation, System.String strGlobalDetectionInkSpotRef, System.Nullable<System.Double> dInterferingEdgeZ, System.String strGlobalBarcodeFiducialRef, System.Nullable<System.Boolean> bUseExtendedFiducialSet, System.String strName);

        /// <summary>
        /// Marked obsolete as a removed property. Calling it still compiles with a warning and
        /// still reaches the server.
        /// </summary>
        [OperationContract(Name = "get_IsRigidBodyPositionCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in 20.0.0.88.")]
        bool get_IsRigidBodyPositionCorrection(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Int64-id form, also obsolete.
        /// </summary>
        [OperationContract(Name = "get_IsRigidBodyPositionCorrection_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in 20.0.0.88.")]
        bool get_IsRigidBodyPositionCorrection_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Returns a Boolean, although the name says "mode". This contract declares only an
        /// Int64-id getter for it.
        /// </summary>
        [OperationContract(Name = "get_WarpageMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_WarpageMode_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// A third global reference string, next to the ink spot and detection ink spot references.
        /// CreateInitialized takes it as strGlobalBarcodeFiducialRef.
        /// </summary>
        [OperationContract(Name = "set_GlobalBarcodeFiducialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GlobalBarcodeFiducialRef(Int32 nOid, Int32 nParentId, Int32 nServerId, System.String value);

        [OperationContract(Name = "set_GlobalBarcodeFiducialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalBarcodeFiducialRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.String value);

        /// <summary>
        /// Setter counterpart of the obsolete getter above, obsolete for the same reason.
        /// </summary>
        [OperationContract(Name = "set_IsRigidBodyPositionCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in 20.0.0.88.")]
        void set_IsRigidBodyPositionCorrection(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_IsRigidBodyPositionCorrection_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in 20.0.0.88.")]
        void set_IsRigidBodyPositionCorrection_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);

        /// <summary>
        /// Boolean setter whose value get_WarpageMode_Long returns.
        /// </summary>
        [OperationContract(Name = "set_WarpageMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WarpageMode(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        [OperationContract(Name = "set_WarpageMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarpageMode_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
        #endregion
     }
}
