/*
 * Declares two session-bound WCF contracts: IDIPF creates, reloads and edits DIPF records, and
 * IDIPFPlacementOffset does the same for placement offset records, with X and Y setters.
 * Per-object operations identify their target by the triple nOid, nParentId, nServerId. Creation
 * operations take no triple and return the new record. IDIPF exposes tolerance, size, color,
 * polarity mark and body settings through get_ and set_ operations, two keyed group collections
 * with add, remove and clear, and an AdjustOverallDIPFSize command. Several enum-typed operations
 * are marked obsolete beside int-typed _Int twins, and every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Client and service must share this contract namespace exactly, because WCF qualifies the
    /// operation messages with it. SessionMode.Required binds the calls on one channel to a single
    /// session.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDIPF" +
        "", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDIPF
    {
        
        /// <summary>
        /// No Name is given, so the operation is published under its method name. It takes only the
        /// object ids and returns nothing, so whatever it changes must be read back through Reload
        /// or the getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustOverallDIPFSize(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This obsolete creation path takes every field as a separate argument. All arguments
        /// except objBody are nullable, so a caller can leave them unset, but objBody must always
        /// be an int. The CSDIPFType and DIPF_Symmetry arguments are enum-typed here and have no
        /// int-typed twin for this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPF CreateInitialized(System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dSizeTolZ, System.Nullable<double> dOrthogonalLimitError, System.Nullable<int> nVersion, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CSDIPFType> objCSDIPFType, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.DIPF_Symmetry> objDIPFSymmetry, System.Nullable<bool> bGeometryIncomplete, System.Nullable<double> dWidthICOS, System.Nullable<double> dLengthICOS, int objBody, System.Nullable<bool> bHasDifferentGroupCollection);

        /// <summary>
        /// Every setter in this contract returns void, so Reload is the contract's way to fetch the
        /// whole record, as a DIPF data contract, for the ids given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPF Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This operation is obsolete and passes an AssociationId. AssociationChanged_Int below
        /// passes the association as an int, and its default name keeps the two operation names
        /// apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Create builds a record from no input, while CreateWithInitialData seeds it from a DIPF
        /// data contract the caller supplies. Both return the resulting DIPF.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPF Create();

        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPF CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPF dcInitializeData);

        /// <summary>
        /// This operation is obsolete and enum-typed. It returns the base type ObjectBase rather
        /// than a specific business type, so a caller that needs a subtype has to check the runtime
        /// type of the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewBodyType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BodyType newVal);
        
        /// <summary>
        /// This is the int-typed twin of NewBodyType. It sets no explicit Name, so it is published
        /// as NewBodyType_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewBodyType_Int(int nOid, int nParentId, int nServerId, int newVal);
        
        /// <summary>
        /// The tolerance setters take plain doubles, whereas CreateInitialized accepts the same
        /// fields as nullable, so these operations can never send null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolZ(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OrthogonalLimitError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OrthogonalLimitError(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// set_Body accepts a nullable body id, whereas CreateInitialized requires objBody as a
        /// non-nullable int. Null can therefore be sent only through this setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Body")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Body(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Version")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Version(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// CSDIPFType, DIPFSymmetry, PolarityMarkType and PolarityMarkSide are each exposed twice:
        /// an _Int operation carries the enum as an int, and an obsolete operation carries the enum
        /// type. Each has its own Name, so WCF treats them as distinct operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CSDIPFType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CSDIPFType_Int(int nOid, int nParentId, int nServerId, int value);

        [System.ServiceModel.OperationContractAttribute(Name="set_CSDIPFType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_CSDIPFType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CSDIPFType value);

        [System.ServiceModel.OperationContractAttribute(Name="set_DIPFSymmetry_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DIPFSymmetry_Int(int nOid, int nParentId, int nServerId, int value);

        [System.ServiceModel.OperationContractAttribute(Name="set_DIPFSymmetry")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_DIPFSymmetry(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.DIPF_Symmetry value);
        
        /// <summary>
        /// The flag is a plain bool, so it can only be set to true or false here, whereas
        /// CreateInitialized accepts null for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GeometryIncomplete")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GeometryIncomplete(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// The ICOS width and length are each written by a separate call taking a double.
        /// HeightICOS has both a getter and a setter further down.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_WidthICOS")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_WidthICOS(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_LengthICOS")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LengthICOS(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Color crosses the service boundary as System.Drawing.Color, so both client and service
        /// need that type available to serialize it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.Color get_Color(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        /// <summary>
        /// These _Int operations carry the polarity mark setting as a raw int. The contract places
        /// no limit on which int values a caller may send.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PolarityMarkType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_PolarityMarkType_Int(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="set_PolarityMarkType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PolarityMarkType_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// This obsolete enum-typed reader sits beside get_PolarityMarkType_Int, which returns an
        /// int instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PolarityMarkType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PolarityMarkType get_PolarityMarkType(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="set_PolarityMarkType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_PolarityMarkType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PolarityMarkType value);

        [System.ServiceModel.OperationContractAttribute(Name="get_PolarityMarkSide_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_PolarityMarkSide_Int(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="set_PolarityMarkSide_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PolarityMarkSide_Int(int nOid, int nParentId, int nServerId, int value);

        [System.ServiceModel.OperationContractAttribute(Name="get_PolarityMarkSide")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PolarityMarkSide get_PolarityMarkSide(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="set_PolarityMarkSide")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_PolarityMarkSide(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PolarityMarkSide value);
        
        /// <summary>
        /// Both offsets come back as System.Drawing.PointF, a single-precision point, while the
        /// size getters below return double. The contract has no setter for either offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DIPFOffset")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.PointF get_DIPFOffset(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_DIPFOffsetICOS")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.PointF get_DIPFOffsetICOS(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The value is a plain bool, whereas CreateInitialized takes bHasDifferentGroupCollection
        /// as nullable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_HasDifferentGroupCollection")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HasDifferentGroupCollection(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Length, Width and Height have getters only in this contract. Of the heights, only the
        /// ICOS height has a matching setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Length(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Width(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Height")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Height(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_HeightICOS")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_HeightICOS(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_HeightICOS")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeightICOS(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Groups is edited as a keyed collection: Add pairs a string key with a nullable int
        /// value, Remove takes only the key, and Clear takes only the object ids. What happens on a
        /// duplicate or absent key is left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GroupsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupsAdd(int nOid, int nParentId, int nServerId, string key1, System.Nullable<int> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="GroupsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupsRemove(int nOid, int nParentId, int nServerId, string key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="GroupsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This second keyed collection has the same add, remove and clear shape as Groups. Its
        /// separate operation names let the two collections be edited independently.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GroupsSIPLACEVisionAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupsSIPLACEVisionAdd(int nOid, int nParentId, int nServerId, string key1, System.Nullable<int> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="GroupsSIPLACEVisionRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupsSIPLACEVisionRemove(int nOid, int nParentId, int nServerId, string key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="GroupsSIPLACEVisionClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GroupsSIPLACEVisionClear(int nOid, int nParentId, int nServerId);
    }
}
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// This smaller sessionful contract covers placement offset records. It follows the same
    /// Reload, AssociationChanged and Create pattern as IDIPF and adds setters for the X and Y
    /// offsets.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDIPF" +
        "PlacementOffset", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDIPFPlacementOffset
    {
        
        /// <summary>
        /// Per-object operations here take the same nOid, nParentId, nServerId triple as IDIPF.
        /// Create and CreateWithInitialData take no ids and return the new record.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This operation is obsolete and passes an AssociationId. AssociationChanged_Int below
        /// carries the association as an int under its method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset Create();

        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset dcInitializeData);
        
        /// <summary>
        /// Offsets are written one axis at a time as doubles. The contract has no offset getter, so
        /// the current values come back only through Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
    }
}
