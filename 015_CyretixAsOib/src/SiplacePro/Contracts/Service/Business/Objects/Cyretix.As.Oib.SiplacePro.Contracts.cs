/*
 * Declares two WCF service contracts for working remotely on a generic processing division object
 * and on a Gerber data object. Apart from Create and CreateWithInitialData, each operation names
 * its target through the nOid, nParentId and nServerId arguments, so a client passes the same
 * triple on every call. Most operations come as an obsolete int-id form and a long-id form whose
 * wire name ends in _Long, which lets old and new clients share one contract. Both contracts
 * require a sessionful binding, inherit IChannelPing, and declare SiplaceProInterfaceFault as the
 * typed fault of every operation declared here.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <remarks>
    /// Contract Interface decsription for GenericProcessingDivision
    /// </remarks>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "GenericProcessingDivision")]
    public interface IGenericProcessingDivision : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// The Name "Reload" fixes the operation name on the wire apart from the method name.
        /// Calling this overload raises an Obsolete compiler warning, and ids above int.MaxValue
        /// (2,147,483,647) cannot be passed here at all.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of Reload. An nOid of 3,000,000,000 overflows the int form but is accepted
        /// here. It returns a GenericProcessingDivision data object, and failures reach a WCF
        /// client as FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Oldest of the three AssociationChanged forms, taking the association as an AssociationId
        /// value. Its bare Obsolete attribute gives callers a warning with no replacement text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is set, so the wire name defaults to the method name AssociationChanged_Int. The
        /// association travels as a plain int rather than an AssociationId, so a caller does not
        /// need that type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Form for new code: the object triple widens to long but aid stays int, so only the ids
        /// gained range. The wire name defaults to AssociationChanged_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Unlike the other operations, Create takes no id triple and no arguments at all; the
        /// caller gets back a GenericProcessingDivision data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision Create();
        
        /// <summary>
        /// Variant of Create that sends a populated GenericProcessingDivision as dcInitializeData
        /// and receives a GenericProcessingDivision in return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision dcInitializeData);
        
        /// <summary>
        /// Obsolete int-id setter for ProcessName. This contract offers no get_ operations, so
        /// ProcessName, like the offsets and Angle below, can only be written through it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ProcessName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProcessName(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Long-id setter for ProcessName. The contract declares no length or null restriction on
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ProcessName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ProcessName_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Obsolete int-id setter for OffsetX, a double. Any id above 2,147,483,647 has to go
        /// through set_OffsetX_Long instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for OffsetX. The three offset setters and set_Angle_Long share this exact
        /// signature and differ only in the wire name that routes the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int-id setter for OffsetY, kept beside the long form so clients bound to the
        /// "set_OffsetY" wire name keep working.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for OffsetY. Its distinct Name "set_OffsetY_Long" lets it coexist with
        /// the int form, since WCF rejects two operations with the same name in one contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int-id setter for OffsetZ. IGerberData has no Z offset, so this contract is the
        /// only one here that carries a third offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for OffsetZ, using the same triple and double value as the X and Y
        /// setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int-id setter for Angle. The contract states no unit, unlike IGerberData, which
        /// has a separate AngleDegrees pair.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for Angle, and the last operation of this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
    }

    /// <remarks>
    /// Contract Interface decsription for GerberData
    /// </remarks>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IG" +
        "erberData")]
    public interface IGerberData : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Obsolete int-id upload. The file content arrives as a string parameter named stream, not
        /// a Stream, so the whole content sits inside one message and is bounded by the binding's
        /// message size quota.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AddGerberFile(int nOid, int nParentId, int nServerId, string stream, string fileName);
        
        /// <summary>
        /// Long-id form of AddGerberFile. Content and fileName are two separate strings, so a
        /// caller must supply the name explicitly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AddGerberFile_Long(long nOid, long nParentId, long nServerId, string stream, string fileName);
        
        /// <summary>
        /// The wire name "Reload" matches the one on IGenericProcessingDivision. That is allowed
        /// because operation names need to be unique only within one contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id Reload, returning a GerberData data object for the given triple; prefer it to
        /// the int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// First of three AssociationChanged forms, taking an AssociationId. Its bare Obsolete
        /// attribute gives no replacement text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Int-id form that passes the association as a plain int. No Name is set, so the wire name
        /// is the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Current AssociationChanged form, with long ids and an int aid, matching the same-named
        /// operation on IGenericProcessingDivision.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a GerberData object with no id triple and no initial values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData Create();
        
        /// <summary>
        /// Create with dcInitializeData carrying initial GerberData values; the service returns a
        /// GerberData as its result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData dcInitializeData);
        
        /// <summary>
        /// Obsolete int-id call that takes only the triple and returns nothing. Its effect can be
        /// seen only through later calls such as Reload or the getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReInitParser(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id ReInitParser, taking nothing beyond the triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ReInitParser_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete int-id lookup. Because layerSetting is nullable, a client can send no value at
        /// all instead of a sentinel number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetLayerName(int nOid, int nParentId, int nServerId, System.Nullable<int> layerSetting);
        
        /// <summary>
        /// Long-id GetLayerName. Here layerSetting widens too, to Nullable&lt;long&gt;, while index
        /// and key parameters elsewhere in this contract stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetLayerName_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> layerSetting);
        
        /// <summary>
        /// Obsolete int-id CleanUp, taking only the triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CleanUp(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id CleanUp. Like ReInitParser it returns nothing and reports failure only through
        /// SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CleanUp_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Property-style pairs start here. Each property has up to four operations: an int and a
        /// long getter and an int and a long setter. OffsetX comes back as a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetX(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete int-id setter matching get_OffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id getter for OffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetX_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id setter for OffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int-id getter for OffsetY, a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetY(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete int-id setter for OffsetY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id getter for OffsetY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetY_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id setter for OffsetY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int-id getter for Scale, a double. The contract sets no range, so zero or
        /// negative values are not excluded at this level.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Scale")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Scale(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete int-id setter for Scale.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Scale")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Scale(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id getter for Scale.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Scale_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Scale_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id setter for Scale.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Scale_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Scale_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int-id getter for AngleDegrees, which has its own operations separate from
        /// Angle further down.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_AngleDegrees(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete int-id setter for AngleDegrees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AngleDegrees(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id getter for AngleDegrees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AngleDegrees_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_AngleDegrees_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id setter for AngleDegrees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleDegrees_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AngleDegrees_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int-id getter for Angle. It uses separate operations from AngleDegrees, and the
        /// contract states no relation between the two values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Angle(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete int-id setter for Angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id getter for Angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Angle_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id setter for Angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int-id getter for CoordSys, carried as an int. The _Int suffix is part of the
        /// wire name itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CoordSys_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CoordSys_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete int-id setter for CoordSys. It takes a bare int, so the contract does not
        /// restrict which numbers a caller may send.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordSys_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The wire name is get_CoordSys_Int_Long: the ids become long while the CoordSys value
        /// stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CoordSys_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_CoordSys_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id setter for CoordSys, still taking an int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordSys_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CoordSys_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Obsolete int-id getter for the ConsiderBoardSideCoordSysUponRendering flag, a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConsiderBoardSideCoordSysUponRendering")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete int-id setter for the same flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderBoardSideCoordSysUponRendering")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long-id getter for ConsiderBoardSideCoordSysUponRendering.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConsiderBoardSideCoordSysUponRendering_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_ConsiderBoardSideCoordSysUponRendering_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id setter for ConsiderBoardSideCoordSysUponRendering.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderBoardSideCoordSysUponRendering_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConsiderBoardSideCoordSysUponRendering_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// A get_ with no set_ pair in this contract, so RealWorldExtent is read-only here.
        /// RectangleF holds float X, Y, Width and Height with about seven significant digits, which
        /// is coarser than the double offsets and Scale.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RealWorldExtent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Drawing.RectangleF get_RealWorldExtent(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id getter for RealWorldExtent, returning the same float-based RectangleF.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RealWorldExtent_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.RectangleF get_RealWorldExtent_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// GerberFiles collection operations start here: add, remove, clear, swap and move. Add
        /// takes a Nullable&lt;int&gt; value, so null can be sent as the item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Obsolete int-id removal by nIndex position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Obsolete int-id clear, taking only the triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete int-id swap of the entries keyed nKey1 and nKey2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Obsolete int-id move of the entry from nKeyFrom to nKeyTo; it is named separately from
        /// Swap and takes its own parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long-id add. The value widens to Nullable&lt;long&gt;, matching the wider ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Long-id removal. Only the triple widened; nIndex stays int, so a position beyond
        /// 2,147,483,647 cannot be expressed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Long-id clear, taking only the triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id swap. The keys nKey1 and nKey2 remain int, like the index in
        /// GerberFilesRemove_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Long-id move with int nKeyFrom and nKeyTo, and the last operation of IGerberData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
