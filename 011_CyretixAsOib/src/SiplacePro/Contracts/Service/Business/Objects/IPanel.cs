/*
 * Declares a WCF service contract, used within a required session, through which a client creates
 * panels and reads or changes them, with each panel property split into separate get_ and set_
 * operations because contract operations must be methods. Every operation except the three
 * creation calls takes the same leading nOid, nParentId and nServerId integers, and no operation
 * sets a current object, so each call names its own target. Every operation declares the same
 * interface fault type, so a failure reaches the client as a typed fault rather than a generic
 * one. Linked objects such as the ink spot follow one pattern: a getter and an Ni getter return
 * the data object, a setter takes a nullable int, and a Ref setter takes a coupler id. Obsolete
 * enum-typed setters sit beside integer _Int twins, and documentation-comment warnings are
 * switched off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Required session mode means the contract can only be hosted on a binding that supports
    /// sessions, so the calls from one client proxy share one session. The Namespace qualifies the
    /// contract's message names, and client and service must use the same value.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPanel", SessionMode=global::System.ServiceModel.SessionMode.Required)]
    public interface IPanel
    {
        /// <summary>
        /// The explicit Name equals the method name, so the operation name on the wire is
        /// set_Trace. Like most scalar setters in this contract, it has no get_ counterpart, so the
        /// value is write-only through these operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Trace")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Trace(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Obsolete, so callers compiling against it get a warning, but the operation stays in the
        /// contract. It takes no target triple. The placement list is passed as a plain int, while
        /// every other argument is nullable, so a caller may leave any of them unset. The service
        /// decides what an unset field becomes.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "CreateInitialized")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel CreateInitialized(int objPlacementList, System.Nullable<global::System.Drawing.Color>  objColor, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys>  objCoordSys, System.Nullable<double>  dOffsetZeroPointX, System.Nullable<double>  dOffsetZeroPointY, System.Nullable<double>  dHeight, System.Nullable<bool>  bTransparent, System.Nullable<bool>  bTrace, System.Nullable<int>  nTransparencyLevel, System.Nullable<double>  dAngle, System.Nullable<double>  dOffsetX, System.Nullable<double>  dOffsetY);

        /// <summary>
        /// Returns the target as a Panel data object. The result crosses the service boundary as a
        /// message, so a Panel the caller received earlier does not reflect later changes until
        /// this or another getter is called again.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Obsolete enum-typed form of AssociationChanged_Int, which carries the id as a plain int.
        /// The two need different operation names, because WCF rejects a contract in which two
        /// operations share one name.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name argument the operation name defaults to the method name,
        /// AssociationChanged_Int, which keeps it distinct from the obsolete AssociationChanged.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Create takes no arguments at all. With CreateWithInitialData and CreateInitialized it is
        /// one of the three operations that take no target triple, and it returns the new panel as
        /// a data object.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel Create();

        /// <summary>
        /// Takes all initial values in one Panel data object rather than the separate nullable
        /// arguments of the obsolete CreateInitialized, and returns the resulting Panel.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel dcInitializeData);

        /// <summary>
        /// Addresses a name by row and column, unlike set_Name, which holds a single string. The
        /// contract states no valid range for either index, so an out-of-range cell is accepted or
        /// rejected by the service.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetNameAt(int nOid, int nParentId, int nServerId, string strName, int nRow, int nColumn);

        /// <summary>
        /// Reads the name stored at the row and column that SetNameAt writes to. A rejected cell
        /// comes back as the declared fault.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetNameAt(int nOid, int nParentId, int nServerId, int nRow, int nColumn);

        /// <summary>
        /// Returns the added fiducial as a FiducialPlacement, the same type that get_InkSpot and
        /// get_BarcodeFiducial return. The fiducial type is nullable, so it may be left unset, and
        /// strKeyRef is passed on as a plain string.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewFiducial(int nOid, int nParentId, int nServerId, System.Nullable<int>  fiducialType, string strKeyRef);

        /// <summary>
        /// Takes nothing beyond the target triple, so any matrix dimensions it uses come from the
        /// panel's current state rather than from the call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UpdateInkspotsFromMatrixDimensionChange(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns one double for the target. The call passes no filter or child id, so the service
        /// chooses which panels the maximum is taken over.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetMaxThicknessOfPanels(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Mirror takes no flag and acts on each call. set_Mirrored instead sets the mirrored state
        /// to a value the caller gives.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Mirror(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns a bool rather than a CoordSys value. The contract has setters for the coordinate
        /// system but no operation that returns it directly.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsLeftCoordSys(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns a string separate from get_Name, and only get_Name has a matching setter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetFullName(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Builds a sub-panel from an X/Y size and an X/Y offset, all given as doubles, and returns
        /// it as a PanelMatrix. The contract states no unit for these values.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix CreateSubPanel(int nOid, int nParentId, int nServerId, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY);

        /// <summary>
        /// Neither rotation operation takes an angle, and set_Angle is the only operation that sets
        /// an angle value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RotateCenter(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Has the same signature as RotateCenter, so only the operation name tells the two calls
        /// apart.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RotateOrigin(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes a non-nullable System.Drawing.Color, so a color value is always sent, unlike the
        /// nullable color argument of CreateInitialized.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Color")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        /// <summary>
        /// Integer form of the coordinate-system setter. Data-contract deserialization fails on an
        /// enum value that matches no member of the enum. An int parameter avoids that failure, and
        /// the service is left to judge which numbers are valid.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_CoordSys_Int")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Obsolete enum-typed twin of set_CoordSys_Int. Both stay in the contract at once under
        /// separate operation names.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_CoordSys")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void set_CoordSys(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys value);

        /// <summary>
        /// The zero-point offset is set one axis per call, and no operation in the contract sets X
        /// and Y together.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_OffsetZeroPointX")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX(int nOid, int nParentId, int nServerId, double value);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_OffsetZeroPointY")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Takes a plain double with no stated unit or range, and the contract has no matching
        /// getter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Height")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Height(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the transparency flag, which is separate from set_TransparencyLevel below, so
        /// turning transparency on and choosing its level take two calls.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Transparent")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Transparent(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Takes a plain int. The contract gives no range for the level, so the service decides
        /// which values it accepts.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_TransparencyLevel")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Integer twin of the obsolete set_CorrectionMethod, following the same int-over-enum
        /// pattern as set_CoordSys_Int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_CorrectionMethod_Int")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CorrectionMethod_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Obsolete and enum-typed, so a PositionCorrectionMethod value that the receiver's enum
        /// lacks fails to deserialize.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_CorrectionMethod")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void set_CorrectionMethod(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PositionCorrectionMethod value);

        /// <summary>
        /// Write-only through this contract, since no get_CountAsAssembledPCB operation exists.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_CountAsAssembledPCB")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CountAsAssembledPCB(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Sets the angle on an existing panel, the same value that CreateInitialized accepts as
        /// its nullable dAngle argument at creation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Angle")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the X offset on an existing panel. Like OffsetY below, it matches a nullable
        /// argument of CreateInitialized, here applied to a panel that already exists.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_OffsetX")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_OffsetY")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// SizeX and SizeY have both a getter and a setter, unlike every scalar setter above, for
        /// which the contract offers no getter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_SizeX")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SizeX(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_SizeX")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Y mirrors the X operations above, and the contract has no call that sets both sizes at
        /// once.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_SizeY")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SizeY(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_SizeY")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The Ni getters carry the ReferencePreservingDataContractFormat attribute that the plain
        /// getter after each of them lacks. Both variants return the same declared type, so only
        /// that attribute and the operation name separate them.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_SizeNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint get_SizeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns a PolygonPoint, while set_Size takes a nullable int, so the value read and the
        /// value written have different types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_Size")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint get_Size(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The parameter is nullable, so the contract lets a caller send null. The service decides
        /// what null does.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Size")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Size(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Takes an nCouplerOid instead of a value. Size has no get_SizeRef, whereas InkSpot,
        /// BarcodeFiducial and PlacementList each pair their Ref setter with a Ref getter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_SizeRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeRef(int nOid, int nParentId, int nServerId, System.Nullable<int>  nCouplerOid);

        [global::System.ServiceModel.OperationContractAttribute(Name = "get_Mirrored")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Mirrored(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Sets the mirrored state to a given bool, whereas Mirror acts without a flag.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Mirrored")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Mirrored(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// A read and write pair for one flag, and set_Omit takes a non-nullable bool, so a value
        /// is always sent.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_Omit")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Omit(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Omit")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Row and column are read and set by separate operations. The contract gives no range for
        /// either, so negative or oversized values are left for the service to accept or reject.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_MatrixRow")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MatrixRow(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_MatrixRow")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MatrixRow(int nOid, int nParentId, int nServerId, int value);

        [global::System.ServiceModel.OperationContractAttribute(Name = "get_MatrixColumn")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MatrixColumn(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_MatrixColumn")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MatrixColumn(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// The display row and column have getters only, so they are read-only through this
        /// contract, unlike get_MatrixRow and get_MatrixColumn, which also have setters.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_MatrixRowDisplay")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MatrixRowDisplay(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "get_MatrixColumnDisplay")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MatrixColumnDisplay(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns an untyped ArrayList. Under data-contract serialization each element travels as
        /// object, so the serializer must know each element's runtime type, and the caller has to
        /// cast the elements it reads.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_InkSpotNameListNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_InkSpotNameListNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Plain twin of get_InkSpotNameListNi, which differs only by the format attribute and the
        /// operation name.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_InkSpotNameList")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_InkSpotNameList(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// InkSpotName is a plain string pair, kept apart from the InkSpot object operations that
        /// follow.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_InkSpotName")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_InkSpotName(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_InkSpotName")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkSpotName(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Returns the ink spot as a FiducialPlacement, the type AddNewFiducial returns, under the
        /// Ni format attribute.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_InkSpotNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpotNi(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "get_InkSpot")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpot(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes a nullable int rather than a FiducialPlacement, so the ink spot is assigned by
        /// number, and the object itself is only read back through get_InkSpot or get_InkSpotNi.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_InkSpot")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkSpot(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_InkSpotRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkSpotRef(int nOid, int nParentId, int nServerId, System.Nullable<int>  nCouplerOid);

        /// <summary>
        /// Returns a plain int, while the matching set_InkSpotRef accepts a nullable value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_InkSpotRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_InkSpotRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Works on a single string, whereas GetNameAt and SetNameAt address names by row and
        /// column, and GetFullName returns a separate string.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_Name")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Name(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_Name")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// BarcodeFiducial repeats the InkSpot pattern: plain and Ni getters that return a
        /// FiducialPlacement, a nullable-int setter, and a Ref setter and getter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_BarcodeFiducialNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducialNi(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "get_BarcodeFiducial")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducial(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_BarcodeFiducial")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeFiducial(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_BarcodeFiducialRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeFiducialRef(int nOid, int nParentId, int nServerId, System.Nullable<int>  nCouplerOid);

        [global::System.ServiceModel.OperationContractAttribute(Name = "get_BarcodeFiducialRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_BarcodeFiducialRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// A bool pair that is read and written on its own. No operation in the contract ties it to
        /// set_CorrectionMethod_Int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_IsRigidBodyPositionCorrection")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsRigidBodyPositionCorrection(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_IsRigidBodyPositionCorrection")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsRigidBodyPositionCorrection(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Returns the linked PlacementList under the Ni format attribute. At creation, only
        /// CreateInitialized takes a placement list, and it takes it as an int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_PlacementListNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi(int nOid, int nParentId, int nServerId);

        [global::System.ServiceModel.OperationContractAttribute(Name = "get_PlacementList")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Like the other object setters, it takes a nullable int rather than a PlacementList
        /// instance.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "set_PlacementList")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementList(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [global::System.ServiceModel.OperationContractAttribute(Name = "set_PlacementListRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementListRef(int nOid, int nParentId, int nServerId, System.Nullable<int>  nCouplerOid);

        /// <summary>
        /// Returns a plain int for the placement-list reference, while set_PlacementListRef takes a
        /// nullable nCouplerOid.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "get_PlacementListRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_PlacementListRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Child panels are keyed by string: Add pairs key1 with a nullable int, Remove needs only
        /// the key, and Clear takes neither. The contract does not say what a repeated key does on
        /// Add.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "ChildPanelsAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ChildPanelsAdd(int nOid, int nParentId, int nServerId, string key1, System.Nullable<int> value1);

        /// <summary>
        /// Removes by key alone. The contract does not say what happens when the key is absent, and
        /// a rejection would arrive as the declared fault.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "ChildPanelsRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ChildPanelsRemove(int nOid, int nParentId, int nServerId, string key1);

        [global::System.ServiceModel.OperationContractAttribute(Name = "ChildPanelsClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ChildPanelsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Polygon points are addressed by integer position rather than by string key. Add takes
        /// only a nullable value and no position, while Remove, Swap and Move name positions.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "PolygonPointsAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [global::System.ServiceModel.OperationContractAttribute(Name = "PolygonPointsRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// Clears the polygon points for the target in one call, with no key or index argument.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "PolygonPointsClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes two keys in one call, so both entries change together rather than through two
        /// separate requests. The contract states nothing for equal or out-of-range keys.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "PolygonPointsSwap")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Takes a source and a destination key in one call. Whether the entries between them shift
        /// is decided by the service.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name = "PolygonPointsMove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}

#pragma warning restore 1591
