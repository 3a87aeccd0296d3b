/*
 * Declares the session-bound WCF contract through which a client creates, reloads and edits panel
 * objects held by a service, with one remote call for each property read, property write or
 * command. Apart from the three creation calls, no operation carries an object reference: each one
 * names its target with the nOid, nParentId and nServerId triple. Most operations come in pairs,
 * an obsolete form with int identifiers and a _Long form with 64-bit ones. Results come back as
 * data contracts such as Panel, PanelMatrix, FiducialPlacement and PlacementList, so a returned
 * object does not follow later changes and fresh values need another call. Every operation
 * declares SiplaceProInterfaceFault as its typed failure.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Drawing;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using System.Collections;
    
    
    /// <summary>
    /// WCF Service Interface - Panel
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPanel", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IPanel : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Writes the trace flag of the panel named by the triple. The int triple caps each
        /// identifier at int.MaxValue (2,147,483,647), so an object whose id is 3,000,000,000 can
        /// only be reached through set_Trace_Long. Obsolete only raises a compiler warning for C#
        /// callers; the operation is still published and callable on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Trace")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Trace(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// 64-bit twin of set_Trace. An int id held by older client code widens to long implicitly
        /// in C#, so a caller can switch to this form without conversions. The explicit Name keeps
        /// the wire operation name fixed even if the C# method is renamed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Trace_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Trace_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Creates a panel and sets its starting properties in one call. Each Nullable argument can
        /// be sent as null; the contract does not say what the service does with an omitted value.
        /// objPlacementList is a plain int, so it can neither be omitted nor exceed int.MaxValue.
        /// There is no _Long form; CreateWithInitialData is the other way to seed a new panel, and
        /// this Obsolete attribute carries no message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel CreateInitialized(int objPlacementList, Nullable<global::System.Drawing.Color> objColor, Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys> objCoordSys, Nullable<double> dOffsetZeroPointX, Nullable<double> dOffsetZeroPointY, Nullable<double> dHeight, Nullable<bool> bTransparent, Nullable<bool> bTrace, Nullable<int> nTransparencyLevel, Nullable<double> dAngle, Nullable<double> dOffsetX, Nullable<double> dOffsetY);
        
        /// <summary>
        /// Fetches the current state of the addressed panel as a Panel data contract. The client
        /// receives a deserialized copy, so editing its fields changes nothing on the service.
        /// Values written through the set_ operations appear only in a later Reload or getter
        /// result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same snapshot read as Reload, keyed by 64-bit identifiers; the returned type is the same
        /// Panel data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Passes an AssociationId value for the addressed panel. The _Int and _Int_Long forms
        /// carry the same argument as a plain int, and only the int form has a 64-bit twin. A
        /// caller that holds long ids therefore has to use AssociationChanged_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so the wire operation name is the method name itself. Renaming this C#
        /// method changes the contract and breaks existing clients. That is unlike the operations
        /// that pin their name with Name=, where a rename stays local to C#.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the object triple widens here; aid stays an int, so the same association values
        /// work in both forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns the new panel as a Panel data contract.
        /// SessionMode.Required forces a session-capable binding; a binding without sessions, such
        /// as BasicHttpBinding, is rejected when the channel or host opens. Calls made through one
        /// proxy channel share that session.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel Create();
        
        /// <summary>
        /// Creates a panel seeded from a whole Panel data contract instead of a long list of
        /// nullable arguments. The argument is serialized on send, so the returned Panel is a
        /// separate object from the one passed in, and later edits to either copy do not reach the
        /// other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel dcInitializeData);
        
        /// <summary>
        /// Command that sends only the triple and returns nothing. It is not marked IsOneWay, so
        /// the client still waits for the reply. A declared failure arrives as
        /// FaultException&lt;SiplaceProInterfaceFault&gt;, which the client catches like any other
        /// exception thrown by the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RotateCenter(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of RotateCenter; same reply and fault behaviour.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RotateCenter_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sibling of RotateCenter with the same signature. No angle is passed, so any amount
        /// applied comes from the service side; set_Angle is the operation that carries a numeric
        /// angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RotateOrigin(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of RotateOrigin.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RotateOrigin_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes strName at the position given by nRow and nColumn. The contract does not say
        /// whether rows and columns count from zero or one, so callers should use the same
        /// numbering they read back through GetNameAt.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetNameAt(int nOid, int nParentId, int nServerId, string strName, int nRow, int nColumn);
        
        /// <summary>
        /// Only the object triple widens; nRow and nColumn remain int, so existing row and column
        /// values carry over unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetNameAt_Long(long nOid, long nParentId, long nServerId, string strName, int nRow, int nColumn);
        
        /// <summary>
        /// Reads the name stored for a row and column. A null string is a valid wire value for this
        /// return type, so callers should not assume a non-null result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetNameAt(int nOid, int nParentId, int nServerId, int nRow, int nColumn);
        
        /// <summary>
        /// 64-bit twin of GetNameAt; row and column stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetNameAt_Long(long nOid, long nParentId, long nServerId, int nRow, int nColumn);
        
        /// <summary>
        /// Adds a fiducial to the addressed panel and returns it as a FiducialPlacement copy.
        /// fiducialType may be sent as null, and strKeyRef is passed as a plain string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewFiducial(int nOid, int nParentId, int nServerId, Nullable<int> fiducialType, string strKeyRef);
        
        /// <summary>
        /// Besides the triple, this form also widens fiducialType to Nullable&lt;long&gt;. A type
        /// id taken from the int form converts implicitly, but a value above int.MaxValue obtained
        /// here cannot be passed back through the obsolete form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewFiducial_Long(long nOid, long nParentId, long nServerId, Nullable<long> fiducialType, string strKeyRef);
        
        /// <summary>
        /// Sends only the triple and returns nothing. Any dimension data the service uses must
        /// already be stored on its side for that panel, so the matrix change has to be written
        /// before this call is made.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UpdateInkspotsFromMatrixDimensionChange(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of UpdateInkspotsFromMatrixDimensionChange.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UpdateInkspotsFromMatrixDimensionChange_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns a thickness value computed by the service for the addressed panel. The result is
        /// a non-nullable double, so the contract has no null result; a failure can only surface as
        /// a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetMaxThicknessOfPanels(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of GetMaxThicknessOfPanels.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetMaxThicknessOfPanels_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Command with no argument beyond the triple. A separate get_Mirrored and set_Mirrored
        /// pair exposes a Boolean of the same name, which lets a caller read the resulting state
        /// after this call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Mirror(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of Mirror.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Mirror_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns a Boolean for the addressed panel. The coordinate system itself is written
        /// through set_CoordSys and set_CoordSys_Int, as a CoordSys value or as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsLeftCoordSys(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of IsLeftCoordSys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsLeftCoordSys_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Separate from get_Name and set_Name. This value is read-only in the contract because no
        /// matching setter is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetFullName(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of GetFullName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetFullName_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Creates a sub-panel from four doubles for size and offset and returns it as a
        /// PanelMatrix rather than a Panel. The contract puts no range on the doubles, so zero or
        /// negative values are representable and only the service can reject them with a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix CreateSubPanel(int nOid, int nParentId, int nServerId, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY);
        
        /// <summary>
        /// 64-bit twin of CreateSubPanel; the size and offset arguments are unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix CreateSubPanel_Long(long nOid, long nParentId, long nServerId, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY);
        
        /// <summary>
        /// Sends a System.Drawing.Color by value. CreateInitialized takes the same type wrapped in
        /// Nullable so that it can be left out there, but here a colour must always be supplied.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// 64-bit twin of set_Color.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Integer form of set_CoordSys. It is the only coordinate-system setter with a 64-bit
        /// twin, so callers that hold long ids pass the coordinate system as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordSys_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// 64-bit twin of set_CoordSys_Int; value stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordSys_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CoordSys_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes the CoordSys type directly. It is obsolete and has no _Long form, so new code with
        /// 64-bit ids must use set_CoordSys_Int_Long instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordSys")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordSys(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys value);
        
        /// <summary>
        /// Writes the X coordinate of the zero-point offset. X and Y are separate operations, so
        /// setting both takes two round trips.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit twin of set_OffsetZeroPointX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Y counterpart of set_OffsetZeroPointX, with the same double argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit twin of set_OffsetZeroPointY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Writes the height as a double. No height getter is declared, so a client reads it back
        /// only through a Panel snapshot such as the one Reload returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Height")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Height(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit twin of set_Height.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Height_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Height_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Boolean switch. The level is written separately as an int through set_TransparencyLevel,
        /// so the flag and the level are independent calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Transparent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Transparent(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// 64-bit twin of set_Transparent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Transparent_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Transparent_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// The int level has no range in the contract. Negative or very large values are
        /// representable on the wire, and only the service can reject them with a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TransparencyLevel")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// 64-bit twin of set_TransparencyLevel; value stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TransparencyLevel_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TransparencyLevel_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Integer form of set_CorrectionMethod, which takes PositionCorrectionMethod. Only this
        /// integer form has a 64-bit twin.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CorrectionMethod_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CorrectionMethod_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// 64-bit twin of set_CorrectionMethod_Int; value stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CorrectionMethod_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CorrectionMethod_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes PositionCorrectionMethod directly. It is obsolete with no _Long form, so callers
        /// with long ids move to set_CorrectionMethod_Int_Long. get_IsRigidBodyPositionCorrection
        /// and its setter expose a separate Boolean through their own calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CorrectionMethod")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CorrectionMethod(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PositionCorrectionMethod value);
        
        /// <summary>
        /// Writes a Boolean flag for the addressed panel. No getter is declared for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CountAsAssembledPCB")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CountAsAssembledPCB(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// 64-bit twin of set_CountAsAssembledPCB.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CountAsAssembledPCB_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CountAsAssembledPCB_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Writes an angle as a double; the contract states no unit. RotateCenter and RotateOrigin
        /// take no angle, so this is the operation that sends a numeric one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit twin of set_Angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Writes an X offset that is separate from the zero-point offset written by
        /// set_OffsetZeroPointX. Both pairs take doubles and set one axis per call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit twin of set_OffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Y counterpart of set_OffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit twin of set_OffsetY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Reads one size dimension as a double. get_Size and get_SizeNi return a PolygonPoint
        /// instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SizeX(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_SizeX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SizeX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SizeX_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Write side of get_SizeX, taking the same double type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit twin of set_SizeX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Y counterpart of get_SizeX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SizeY(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_SizeY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SizeY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SizeY_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Write side of get_SizeY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit twin of set_SizeY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Same parameters and return type as get_Size; the two differ only in their wire names.
        /// Which one runs is decided by the proxy method a client calls, not by its arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SizeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint get_SizeNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_SizeNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SizeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint get_SizeNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Reads a PolygonPoint, while set_Size writes a nullable integer. The read and write sides
        /// of this property therefore use different types, and a value read here cannot be passed
        /// straight back to set_Size.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Size")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint get_Size(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_Size.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Size_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint get_Size_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// value may be sent as null. The contract does not say what the service does with null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Size")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Size(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Widens both the triple and value, which becomes Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Size_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Size_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// Takes nCouplerOid, a nullable identifier, instead of a value. It sits beside set_Size as
        /// a second way to write the same property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// 64-bit twin of set_SizeRef; nCouplerOid widens to Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Reads the Boolean that Mirror is named after.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Mirrored")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Mirrored(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_Mirrored.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Mirrored_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Mirrored_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the mirrored flag directly, as a separate wire call from the Mirror command.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Mirrored")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Mirrored(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// 64-bit twin of set_Mirrored.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Mirrored_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Mirrored_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Reads a Boolean omit flag for the addressed panel.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Omit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Omit(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_Omit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Omit_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Omit_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Write side of get_Omit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Omit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// 64-bit twin of set_Omit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Omit_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Returns the row as an int. It stays int even in the _Long twin, because only the object
        /// triple is widened.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MatrixRow")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_MatrixRow(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_MatrixRow; the result is still int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MatrixRow_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MatrixRow_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the row as an int. The contract puts no range on it, so a negative row is
        /// representable and only the service can refuse it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MatrixRow")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MatrixRow(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// 64-bit twin of set_MatrixRow.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MatrixRow_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MatrixRow_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Column counterpart of get_MatrixRow, also returned as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MatrixColumn")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_MatrixColumn(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_MatrixColumn; the result is still int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MatrixColumn_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MatrixColumn_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Column counterpart of set_MatrixRow.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MatrixColumn")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MatrixColumn(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// 64-bit twin of set_MatrixColumn.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MatrixColumn_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MatrixColumn_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Read-only here, because no setter is declared. It is a separate operation from
        /// get_MatrixRow, so the two can return different numbers for the same panel.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MatrixRowDisplay")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_MatrixRowDisplay(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_MatrixRowDisplay.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MatrixRowDisplay_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MatrixRowDisplay_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Column counterpart of get_MatrixRowDisplay, also read-only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MatrixColumnDisplay")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_MatrixColumnDisplay(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_MatrixColumnDisplay.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MatrixColumnDisplay_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MatrixColumnDisplay_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns a non-generic ArrayList. With the DataContractSerializer, its elements travel as
        /// xs:anyType, so each element's runtime type must be one the serializer knows. The client
        /// receives the elements as object and must cast them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotNameListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_InkSpotNameListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_InkSpotNameListNi, with the same ArrayList result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotNameListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_InkSpotNameListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Same signature and ArrayList result as the Ni form; it differs only by wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotNameList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_InkSpotNameList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_InkSpotNameList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotNameList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_InkSpotNameList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Reads a single ink-spot name as a string. A null result is representable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InkSpotName(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_InkSpotName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_InkSpotName_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Write side of get_InkSpotName. A null string can be sent, and the contract puts no rule
        /// on its content.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkSpotName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpotName(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// 64-bit twin of set_InkSpotName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkSpotName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkSpotName_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Returns a FiducialPlacement copy. It has the same signature as get_InkSpot, and the two
        /// differ only by wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpotNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_InkSpotNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpotNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the ink spot as a FiducialPlacement data contract, the same type AddNewFiducial
        /// returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpot")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpot(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_InkSpot.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpot_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpot_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the ink spot as a nullable integer rather than a FiducialPlacement, so the read
        /// and write sides use different types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkSpot")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpot(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Widens both the triple and value, which becomes Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkSpot_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkSpot_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// Takes a nullable nCouplerOid. It is a second setter for the same ink-spot link.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkSpotRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpotRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// 64-bit twin of set_InkSpotRef; nCouplerOid widens to Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkSpotRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkSpotRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a non-nullable int while both setters accept null, so a cleared reference cannot
        /// come back as null through this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InkSpotRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns long, unlike get_MatrixRow_Long, whose result stays int. A result above
        /// int.MaxValue cannot be handed to the obsolete int operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkSpotRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InkSpotRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Reads the plain name property, separate from the full name that GetFullName returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_Name(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Name_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Write side of get_Name. A null string is transmittable, and the contract sets no length
        /// or content rule.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// 64-bit twin of set_Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Returns a FiducialPlacement copy. It has the same signature as get_BarcodeFiducial, and
        /// the two differ only by wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeFiducialNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducialNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_BarcodeFiducialNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeFiducialNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducialNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Reads the barcode fiducial as a FiducialPlacement data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeFiducial")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducial(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_BarcodeFiducial.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeFiducial_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducial_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the barcode fiducial as a nullable integer rather than a FiducialPlacement,
        /// matching the ink-spot setter pattern.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeFiducial")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducial(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Widens both the triple and value, which becomes Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeFiducial_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeFiducial_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// Sets the same link through a nullable nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeFiducialRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// 64-bit twin of set_BarcodeFiducialRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeFiducialRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeFiducialRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int, so a null set through either setter has no null counterpart here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeFiducialRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BarcodeFiducialRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns long, matching the widened nCouplerOid of the _Long setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeFiducialRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_BarcodeFiducialRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Reads a Boolean for the addressed panel. It is kept apart from the
        /// PositionCorrectionMethod written by set_CorrectionMethod.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsRigidBodyPositionCorrection")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsRigidBodyPositionCorrection(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_IsRigidBodyPositionCorrection.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsRigidBodyPositionCorrection_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsRigidBodyPositionCorrection_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Write side of get_IsRigidBodyPositionCorrection.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsRigidBodyPositionCorrection")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsRigidBodyPositionCorrection(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// 64-bit twin of set_IsRigidBodyPositionCorrection.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsRigidBodyPositionCorrection_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsRigidBodyPositionCorrection_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Returns a PlacementList data contract. It has the same signature as get_PlacementList,
        /// and the two differ only by wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_PlacementListNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Reads the placement list as a PlacementList copy, so edits to the copy stay on the
        /// client.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of get_PlacementList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the placement list as a nullable integer. CreateInitialized takes the same link
        /// as a plain non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementList(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Widens both the triple and value, which becomes Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementList_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// Sets the same placement-list link through a nullable nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementListRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementListRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// 64-bit twin of set_PlacementListRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementListRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementListRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int, so values above int.MaxValue need the _Long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementListRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PlacementListRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns long, matching the widened identifiers of the _Long setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementListRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_PlacementListRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Adds an entry under the string key1 with a nullable value. Child panels are keyed by
        /// string, while polygon points are addressed by int index or key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChildPanelsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsAdd(int nOid, int nParentId, int nServerId, string key1, Nullable<int> value1);
        
        /// <summary>
        /// Widens the triple and value1 to long; key1 stays a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChildPanelsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ChildPanelsAdd_Long(long nOid, long nParentId, long nServerId, string key1, Nullable<long> value1);
        
        /// <summary>
        /// Removes an entry by key1 alone, so no value is sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChildPanelsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsRemove(int nOid, int nParentId, int nServerId, string key1);
        
        /// <summary>
        /// 64-bit twin of ChildPanelsRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChildPanelsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ChildPanelsRemove_Long(long nOid, long nParentId, long nServerId, string key1);
        
        /// <summary>
        /// Sends only the triple, with no key, so the whole set of child-panel entries is targeted
        /// in one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChildPanelsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of ChildPanelsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChildPanelsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ChildPanelsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes a nullable value and no index, unlike Remove, Swap and Move, so any placement
        /// within the sequence is decided by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Widens the triple and value to Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// Removes by int nIndex. The contract puts no range on it, so an out-of-range index can
        /// only be refused by the service through a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Only the triple widens; nIndex stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Targets all polygon points of the panel in one call, sending only the triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit twin of PolygonPointsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Exchanges two entries identified by nKey1 and nKey2. Sending the same key twice is
        /// representable on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Only the triple widens; nKey1 and nKey2 stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves the entry at nKeyFrom to nKeyTo. Both positions are plain ints, so existing int
        /// keys work unchanged with the _Long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// 64-bit twin of PolygonPointsMove; nKeyFrom and nKeyTo stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PolygonPointsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
