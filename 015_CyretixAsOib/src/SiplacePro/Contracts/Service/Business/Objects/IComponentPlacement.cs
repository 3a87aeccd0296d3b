/*
 * Declares the WCF service contract through which a client creates component placement objects and
 * then reloads, reads and changes them one property or collection entry at a time. Apart from the
 * three create operations, every operation names its target with the same three identifiers (nOid,
 * nParentId, nServerId), passed anew on each call. Most operations come in pairs: an
 * int-identifier form marked Obsolete, and a long-identifier form whose wire name ends in _Long;
 * the obsolete attribute only raises a compiler warning, so both families stay callable. Every
 * operation declares SiplaceProInterfaceFault as its typed fault, and the contract requires a
 * binding that supports sessions.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session when the host
    /// or channel opens, not when an operation is first called. The Namespace string becomes the
    /// XML namespace of every message, so changing it breaks clients built against the current
    /// value. Because the interface extends IChannelPing, an implementation must also provide that
    /// interface's members.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponentPlacement")]
    public interface IComponentPlacement : IChannelPing
    {
        #region Generated operation contracts

        /// <summary>
        /// The explicit Name fixes the wire operation name independently of the C# method name, so
        /// renaming the method is harmless while changing Name breaks existing clients. The result
        /// is a whole ComponentPlacement data object, unlike the get_ operations further down,
        /// which each return a single value.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// WCF does not allow two operations in one contract to share a wire name. The distinct
        /// Name "Reload_Long" is what lets the int and long forms live side by side, and the same
        /// pattern is repeated for every _Long operation below.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This form passes the association as an AssociationId, while the two _Int forms below
        /// pass a plain int. Its Obsolete attribute carries no message, so the compiler warning at
        /// call sites names no replacement.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// No Name is given here, so WCF uses the method name itself as the wire name; renaming
        /// this C# method therefore changes the contract seen by clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Only the three identifiers widen to long in this form; aid stays an int, just as in
        /// AssociationChanged_Int. The wire name is again taken from the method name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// The create operations take no identifiers and have no int/long pair, and none of them is
        /// marked Obsolete. Create has no input at all.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement Create();
        /// <summary>
        /// Initial values arrive as a complete ComponentPlacement data object. By contrast,
        /// CreateInitialized further down takes the same kind of data as separate nullable
        /// parameters.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement CreateWithInitialData(ComponentPlacement dcInitializeData);

        /// <summary>
        /// The inspection kind is selected by the int inspectionType. No Name is set, so the wire
        /// name is the method name, and the result is a PlacementPositionInspection rather than a
        /// field of ComponentPlacement.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementPositionInspection GetInspectionData_Int(int nOid, int nParentId, int nServerId, int inspectionType);
        /// <summary>
        /// inspectionType stays an int here; only the three identifiers become long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementPositionInspection GetInspectionData_Int_Long(long nOid, long nParentId, long nServerId, int inspectionType);

        /// <summary>
        /// Each set_ operation changes one property and returns nothing, so changing several
        /// properties takes one call for each. This contract declares setters only for OffsetY and
        /// OffsetX, with no matching get_ operations.
        /// </summary>
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// The offset value is a double in both forms; only the identifier width differs from
        /// set_OffsetY.
        /// </summary>
        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// get_ComponentNi and get_Component take the same parameters and return the same type; on
        /// the wire they are told apart only by their Name.
        /// </summary>
        [OperationContract(Name = "get_ComponentNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_Component")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_Component(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// The value is Nullable&lt;int&gt;, so a caller can send null. The matching
        /// get_ComponentRef returns a plain int, so its return type cannot carry null.
        /// </summary>
        [OperationContract(Name = "set_Component")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Component(int nOid, int nParentId, int nServerId, Nullable<int> value);
        /// <summary>
        /// The parameter is named nCouplerOid here, while set_Component calls the same-typed
        /// argument value; both are Nullable&lt;int&gt;.
        /// </summary>
        [OperationContract(Name = "set_ComponentRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        /// <summary>
        /// The return type is a non-nullable int, unlike the Nullable&lt;int&gt; accepted by the
        /// two setters above.
        /// </summary>
        [OperationContract(Name = "get_ComponentRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentRef(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// The long family below mirrors the five int Component operations one for one, with long
        /// identifiers.
        /// </summary>
        [OperationContract(Name = "get_ComponentNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "get_Component_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_Component_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The value widens to Nullable&lt;long&gt; together with the identifiers, so component
        /// references follow the width of the identifiers.
        /// </summary>
        [OperationContract(Name = "set_Component_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Component_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name = "set_ComponentRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        /// <summary>
        /// The return type is a non-nullable long, which matches the widened setters above.
        /// </summary>
        [OperationContract(Name = "get_ComponentRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The angle is a double in both forms. It is set separately from the TeachPlacementAngle
        /// operations further down.
        /// </summary>
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_Angle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// The value is a System.Drawing.Color, so both the client and the service need that type
        /// available to serialize and deserialize the message.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, Color value);
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, Color value);

        /// <summary>
        /// Level is an int here, and it stays an int in set_Level_Long as well.
        /// </summary>
        [OperationContract(Name = "set_Level")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Level(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// Only the identifiers are long; the value keeps the int type of set_Level.
        /// </summary>
        [OperationContract(Name = "set_Level_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Level_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// CADShape, CADDescription and ComponentDescription are each set as a string, one call per
        /// property.
        /// </summary>
        [OperationContract(Name = "set_CADShape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CADShape(int nOid, int nParentId, int nServerId, String value);
        [OperationContract(Name = "set_CADShape_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADShape_Long(long nOid, long nParentId, long nServerId, String value);

        [OperationContract(Name = "set_CADDescription")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CADDescription(int nOid, int nParentId, int nServerId, String value);
        [OperationContract(Name = "set_CADDescription_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADDescription_Long(long nOid, long nParentId, long nServerId, String value);

        [OperationContract(Name = "set_ComponentDescription")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentDescription(int nOid, int nParentId, int nServerId, String value);
        [OperationContract(Name = "set_ComponentDescription_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentDescription_Long(long nOid, long nParentId, long nServerId, String value);

        /// <summary>
        /// Transparent and TransparencyLevel have separate setters, so changing both takes two
        /// round trips.
        /// </summary>
        [OperationContract(Name = "set_Transparent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Transparent(int nOid, int nParentId, int nServerId, Boolean value);
        [OperationContract(Name = "set_Transparent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Transparent_Long(long nOid, long nParentId, long nServerId, Boolean value);

        /// <summary>
        /// TransparencyLevel is an int in both the int and the long form.
        /// </summary>
        [OperationContract(Name = "set_TransparencyLevel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_TransparencyLevel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TransparencyLevel_Long(long nOid, long nParentId, long nServerId, int value);

        [OperationContract(Name = "set_TeachPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TeachPosition(int nOid, int nParentId, int nServerId, Boolean value);
        [OperationContract(Name = "set_TeachPosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPosition_Long(long nOid, long nParentId, long nServerId, Boolean value);

        /// <summary>
        /// The offset reference is nullable and, unlike Level, widens from Nullable&lt;int&gt; to
        /// Nullable&lt;long&gt; in the long form.
        /// </summary>
        [OperationContract(Name = "set_PlacementOffset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementOffset(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name = "set_PlacementOffset_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementOffset_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        /// <summary>
        /// Glue and OpticalCenteringOfTopSide are plain Boolean setters, and each comes in both
        /// identifier widths.
        /// </summary>
        [OperationContract(Name = "set_Glue")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Glue(int nOid, int nParentId, int nServerId, Boolean value);
        [OperationContract(Name = "set_Glue_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Glue_Long(long nOid, long nParentId, long nServerId, Boolean value);

        [OperationContract(Name = "set_OpticalCenteringOfTopSide")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OpticalCenteringOfTopSide(int nOid, int nParentId, int nServerId, Boolean value);
        [OperationContract(Name = "set_OpticalCenteringOfTopSide_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OpticalCenteringOfTopSide_Long(long nOid, long nParentId, long nServerId, Boolean value);

        /// <summary>
        /// Accuracy follows the same pattern as PlacementOffset, going from Nullable&lt;int&gt; to
        /// Nullable&lt;long&gt;.
        /// </summary>
        [OperationContract(Name = "set_Accuracy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Accuracy(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name = "set_Accuracy_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Accuracy_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        /// <summary>
        /// Only a long-identifier form is declared for this setter and for
        /// set_AlternativePlacementProcessIndex_Long, so int-identifier callers have no equivalent.
        /// </summary>
        [OperationContract(Name = "set_UseAlternativePlacementProcess_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseAlternativePlacementProcess_Long(long nOid, long nParentId, long nServerId, Boolean value);
        /// <summary>
        /// The index value is an int even though the identifiers are long.
        /// </summary>
        [OperationContract(Name = "set_AlternativePlacementProcessIndex_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AlternativePlacementProcessIndex_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// The ComponentShape group repeats the layout of the Component group: two getters that
        /// differ only by wire name, a value setter and a reference setter, all in both widths.
        /// </summary>
        [OperationContract(Name = "get_ComponentShapeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape get_ComponentShapeNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_ComponentShape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape get_ComponentShape(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// set_ComponentShape and set_ComponentShapeRef both accept Nullable&lt;int&gt;, but
        /// get_ComponentShapeRef returns a plain int.
        /// </summary>
        [OperationContract(Name = "set_ComponentShape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentShape(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name = "set_ComponentShapeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentShapeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        [OperationContract(Name = "get_ComponentShapeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentShapeRef(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// In the long family the values widen to Nullable&lt;long&gt; and the reference getter
        /// returns long, as in the Component group.
        /// </summary>
        [OperationContract(Name = "get_ComponentShapeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape get_ComponentShapeNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "get_ComponentShape_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentShape get_ComponentShape_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_ComponentShape_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShape_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name = "set_ComponentShapeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShapeRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        [OperationContract(Name = "get_ComponentShapeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentShapeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The matching getter for Omit is declared near the end of the interface, as get_Omit and
        /// get_Omit_Long.
        /// </summary>
        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, Boolean value);
        [OperationContract(Name = "set_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, Boolean value);

        /// <summary>
        /// The matching getter for Exclusive is also declared near the end, as get_Exclusive and
        /// get_Exclusive_Long.
        /// </summary>
        [OperationContract(Name = "set_Exclusive")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Exclusive(int nOid, int nParentId, int nServerId, Boolean value);
        [OperationContract(Name = "set_Exclusive_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Exclusive_Long(long nOid, long nParentId, long nServerId, Boolean value);

        /// <summary>
        /// LocalFiducial and LocalFiducial2 each have a string getter and setter in both identifier
        /// widths.
        /// </summary>
        [OperationContract(Name = "get_LocalFiducial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        String get_LocalFiducial(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_LocalFiducial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LocalFiducial(int nOid, int nParentId, int nServerId, String value);
        [OperationContract(Name = "get_LocalFiducial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_LocalFiducial_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_LocalFiducial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LocalFiducial_Long(long nOid, long nParentId, long nServerId, String value);

        /// <summary>
        /// This is a separate property from LocalFiducial, with its own four operations.
        /// </summary>
        [OperationContract(Name = "get_LocalFiducial2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        String get_LocalFiducial2(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_LocalFiducial2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LocalFiducial2(int nOid, int nParentId, int nServerId, String value);
        [OperationContract(Name = "get_LocalFiducial2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_LocalFiducial2_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_LocalFiducial2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LocalFiducial2_Long(long nOid, long nParentId, long nServerId, String value);

        /// <summary>
        /// The list comes back as a string array, and this contract declares no setter for it.
        /// </summary>
        [OperationContract(Name = "get_LocalFiducialList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        String[] get_LocalFiducialList(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_LocalFiducialList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String[] get_LocalFiducialList_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Only the setter appears here; get_RefDesignator and get_RefDesignator_Long are declared
        /// at the end of the interface.
        /// </summary>
        [OperationContract(Name = "set_RefDesignator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RefDesignator(int nOid, int nParentId, int nServerId, String value);
        [OperationContract(Name = "set_RefDesignator_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RefDesignator_Long(long nOid, long nParentId, long nServerId, String value);

        /// <summary>
        /// TopHeight has only getters in this contract, so clients can read it but not set it
        /// through these operations.
        /// </summary>
        [OperationContract(Name = "get_TopHeight")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_TopHeight(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_TopHeight_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_TopHeight_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The four TeachPlacement properties below (OffsetX, OffsetY, Angle, AngleDegrees) each
        /// have a double getter and setter in both identifier widths.
        /// </summary>
        [OperationContract(Name = "get_TeachPlacementOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_TeachPlacementOffsetX(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_TeachPlacementOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TeachPlacementOffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "get_TeachPlacementOffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_TeachPlacementOffsetX_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_TeachPlacementOffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPlacementOffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "get_TeachPlacementOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_TeachPlacementOffsetY(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_TeachPlacementOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TeachPlacementOffsetY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "get_TeachPlacementOffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_TeachPlacementOffsetY_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_TeachPlacementOffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPlacementOffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// TeachPlacementAngle and TeachPlacementAngleDegrees are separate operation pairs, and
        /// each is read and written with its own calls.
        /// </summary>
        [OperationContract(Name = "get_TeachPlacementAngle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_TeachPlacementAngle(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_TeachPlacementAngle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TeachPlacementAngle(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "get_TeachPlacementAngle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_TeachPlacementAngle_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_TeachPlacementAngle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPlacementAngle_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "get_TeachPlacementAngleDegrees")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_TeachPlacementAngleDegrees(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_TeachPlacementAngleDegrees")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TeachPlacementAngleDegrees(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "get_TeachPlacementAngleDegrees_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_TeachPlacementAngleDegrees_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_TeachPlacementAngleDegrees_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPlacementAngleDegrees_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// The value added is Nullable&lt;int&gt;, so null can be sent as an entry.
        /// </summary>
        [OperationContract(Name = "AlternativeComponentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentsAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        /// <summary>
        /// Removal is addressed by nIndex, while Swap and Move take nKey parameters.
        /// </summary>
        [OperationContract(Name = "AlternativeComponentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        [OperationContract(Name = "AlternativeComponentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentsClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Swap exchanges the entries named by nKey1 and nKey2; Move takes a source key and a
        /// destination key.
        /// </summary>
        [OperationContract(Name = "AlternativeComponentsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        [OperationContract(Name = "AlternativeComponentsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// Only the identifiers and the added value widen to long here. The remove index and the
        /// swap and move keys stay int in the _Long forms.
        /// </summary>
        [OperationContract(Name = "AlternativeComponentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AlternativeComponentsAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name = "AlternativeComponentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AlternativeComponentsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        [OperationContract(Name = "AlternativeComponentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AlternativeComponentsClear_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "AlternativeComponentsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AlternativeComponentsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        [OperationContract(Name = "AlternativeComponentsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AlternativeComponentsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Inspection types are a keyed collection: Add takes an int key1 with a nullable value1,
        /// and Remove takes only the key.
        /// </summary>
        [OperationContract(Name = "InspectionTypes_IntAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InspectionTypes_IntAdd(int nOid, int nParentId, int nServerId, int key1, Nullable<int> value1);
        [OperationContract(Name = "InspectionTypes_IntRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InspectionTypes_IntRemove(int nOid, int nParentId, int nServerId, int key1);
        /// <summary>
        /// Clear takes only the three identifiers and removes the whole collection at once.
        /// </summary>
        [OperationContract(Name = "InspectionTypes_IntClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InspectionTypes_IntClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// key1 stays an int while value1 widens to Nullable&lt;long&gt;.
        /// </summary>
        [OperationContract(Name = "InspectionTypes_IntAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InspectionTypes_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, Nullable<long> value1);
        [OperationContract(Name = "InspectionTypes_IntRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InspectionTypes_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);
        [OperationContract(Name = "InspectionTypes_IntClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InspectionTypes_IntClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This creates and initialises a placement in a single call from fourteen separate
        /// arguments. objComponent is the only one of plain value type, so it cannot be null; the
        /// rest are either nullable structs or strings. There is no long form, and objComponent
        /// stays an int. For example, a caller supplying only a component and a reference
        /// designator passes those two values and null for the other twelve. OffsetY comes before
        /// OffsetX in the argument order.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement CreateInitialized(Nullable<double> dOffsetY,
        Nullable<double> dOffsetX,
        int objComponent,
        Nullable<double> dAngle,
        Nullable<Color> objColor,
        Nullable<int> nLevel,
        String strCADShape,
        String strCADDescription,
        String strComponentDescription,
        Nullable<bool> bTransparent,
        Nullable<int> nTransparencyLevel,
        Nullable<bool> bOmit,
        Nullable<bool> bExclusive,
        String strRefDesignator);

        /// <summary>
        /// Exclusive, Omit and RefDesignator getters are grouped here, away from their setters, and
        /// each comes in both identifier widths.
        /// </summary>
        [OperationContract(Name = "get_Exclusive")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean get_Exclusive(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// The result is a Boolean, matching the Boolean value accepted by set_Exclusive_Long.
        /// </summary>
        [OperationContract(Name = "get_Exclusive_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_Exclusive_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean get_Omit(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_Omit_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The reference designator is returned as a string, the same type that set_RefDesignator
        /// accepts.
        /// </summary>
        [OperationContract(Name = "get_RefDesignator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        String get_RefDesignator(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_RefDesignator_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_RefDesignator_Long(long nOid, long nParentId, long nServerId);
        #endregion
    }
}
