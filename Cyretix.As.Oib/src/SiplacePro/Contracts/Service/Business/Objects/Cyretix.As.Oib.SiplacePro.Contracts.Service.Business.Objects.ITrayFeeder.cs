/*
 * Declares a session-bound WCF service contract for working with tray feeder objects remotely. A
 * client creates or reloads a feeder and gets a TrayFeeder data object back, then reads and
 * changes that feeder through operations that each repeat the same three leading identifying
 * values, so the contract itself holds no reference to any particular feeder. Almost every
 * per-feeder operation exists twice: an obsolete form taking int identifiers and a current form
 * taking long ones. Every operation declares the same interface fault type, and the operations
 * inherited from IChannelPing travel on the same session.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region SDK
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the host or channel is set up, any binding that
    /// cannot carry a session, so this contract cannot be exposed over a sessionless binding such
    /// as plain BasicHttpBinding. The namespace string is split over two lines only by compile-time
    /// concatenation. The joined value is part of the wire contract, and clients match messages by
    /// it exactly, so changing it breaks existing callers even if every C# name stays the same.
    /// </summary>
    [System.ServiceModel.ServiceContract(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayFe" +
        "eder")]
    public interface ITrayFeeder : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// The FaultContract attribute on this operation and on each one below lets the service
        /// report a failure as FaultException&lt;SiplaceProInterfaceFault&gt;, which the client can
        /// catch by type. An exception the service does not wrap that way reaches the client only
        /// as an untyped fault. The start track, fixed flag and three offsets are all nullable, so
        /// any of them can be sent as nil. objType is the only argument a caller must always
        /// supply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder CreateInitialized(System.Nullable<int> nStartTrack, System.Nullable<bool> bFixed, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ, int objType);
        
        /// <summary>
        /// ObsoleteAttribute only makes the compiler warn callers. The operation stays in the
        /// contract and still works on the wire. The int identifiers cap every id at 2,147,483,647,
        /// so an object whose id is, for example, 3,000,000,000 can only be reached through the
        /// _Long form below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The TrayFeeder that comes back is deserialized from the reply message, so it is a
        /// separate copy on the client. Changes made later through the set_ operations do not
        /// appear in it until it is reloaded.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Marked obsolete with no message, so the compiler warning names no replacement. This form
        /// takes a structured AssociationId, while the two operations that follow pass the
        /// association as a plain int. Only the int-association form has a long-id counterpart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given here, so WCF uses the method name AssociationChanged_Int as the
        /// operation name. Renaming this method therefore also renames the wire operation, unlike
        /// the operations that set Name explicitly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three identifiers were widened to long. aid stays an int in this form too, so
        /// the association value is limited to the int range in both variants.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// C# allows the Create overload below, but a WCF contract requires unique operation names.
        /// The two Create methods are told apart on the wire only by their Name values, Create and
        /// CreateOverloadedConstructor, and dropping either Name would make WCF reject the contract
        /// when it builds its description.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder Create();
        
        /// <summary>
        /// initObj is a nullable int, so a caller can send nil. Whatever a null means is left to
        /// the service, because the contract itself accepts it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder Create(System.Nullable<int> initObj);
        
        /// <summary>
        /// The C# name Create_Long and the wire name CreateOverloadedConstructor_Long differ. Tools
        /// and message logs that show operation names will show the latter, while code using this
        /// interface calls Create_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder Create_Long(System.Nullable<long> initObj);
        
        /// <summary>
        /// This is the only creation operation that takes a complete TrayFeeder instead of separate
        /// values. Every serialized member of dcInitializeData travels in the request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder dcInitializeData);
        
        /// <summary>
        /// Success is reported as a bool, so false is an ordinary outcome the caller must check,
        /// separate from a fault. Here the reserve id comes before the level lLevel, which stays an
        /// int in both forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AddTrayReserve(int nOid, int nParentId, int nServerId, System.Nullable<int> pReserve, int lLevel, bool bFitReserve);
        
        /// <summary>
        /// pReserve widens to a nullable long together with the three ids. A reserve id above the
        /// int range therefore needs this form as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AddTrayReserve_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> pReserve, int lLevel, bool bFitReserve);
        
        /// <summary>
        /// This operation names the reserve by id. RemoveTrayReserveFromLevelIndex names it instead
        /// by its position lIndex within level lLevel. Both report the outcome as a bool as well as
        /// through the fault contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RemoveTrayReserve(int nOid, int nParentId, int nServerId, System.Nullable<int> pReserve);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveTrayReserve_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> pReserve);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RemoveTrayReserveFromLevelIndex(int nOid, int nParentId, int nServerId, int lIndex, int lLevel);
        
        /// <summary>
        /// lIndex and lLevel remain int in the long form, so the feeder identifiers are the only
        /// values that change between the two variants.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveTrayReserveFromLevelIndex_Long(long nOid, long nParentId, long nServerId, int lIndex, int lLevel);
        
        /// <summary>
        /// The level comes first here, followed by two nullable ids: the reserve, then the
        /// component. AddTrayReserve puts the reserve before the level, so positional calls must be
        /// checked against each signature. In AssignComponent_Long both nullable ids become longs
        /// while lLevel stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AssignComponent(int nOid, int nParentId, int nServerId, int lLevel, System.Nullable<int> pReserve, System.Nullable<int> pComponent);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AssignComponent_Long(long nOid, long nParentId, long nServerId, int lLevel, System.Nullable<long> pReserve, System.Nullable<long> pComponent);
        
        /// <summary>
        /// The three offsets come back through out parameters, and WCF carries them in the reply
        /// message. The call is therefore request-reply even though the method returns void, and
        /// one round trip delivers all three values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Writes all three offsets in one call, mirroring GetOffset. The set_OffsetX, set_OffsetY
        /// and set_OffsetZ operations further down change one axis each. Void operations in this
        /// contract are not marked one-way, so the caller still waits for the reply and still
        /// receives any declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);
        
        /// <summary>
        /// Takes nothing but the identifiers. set_Fixed below, by contrast, carries a single bool
        /// chosen by the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllFixed(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetAllFixed_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The feeder type is passed as a nullable id, which is the same argument shape that
        /// set_TrayFeederType and set_Type use further down.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutFeederType(int nOid, int nParentId, int nServerId, System.Nullable<int> pFeederType);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutFeederType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> pFeederType);
        
        /// <summary>
        /// sourceFeeder names a second feeder by nullable id, while the three leading identifiers
        /// name the feeder the call is made on. The long form widens both.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CopyComponents(int nOid, int nParentId, int nServerId, System.Nullable<int> sourceFeeder);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CopyComponents_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> sourceFeeder);
        
        /// <summary>
        /// GetLevel and GetLevel2 both return an int level but take different arguments,
        /// carrierType and carrier. They are separate operations on the wire, not overloads, and
        /// each has its own long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetLevel(int nOid, int nParentId, int nServerId, System.Nullable<int> carrierType);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetLevel_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> carrierType);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetLevel2(int nOid, int nParentId, int nServerId, System.Nullable<int> carrier);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetLevel2_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> carrier);
        
        /// <summary>
        /// Reports success as a bool. The destination nToLevel is an int in both forms, like the
        /// level arguments of the reserve operations above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool MoveTrayToLevel(int nOid, int nParentId, int nServerId, System.Nullable<int> trayReserve, int nToLevel);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool MoveTrayToLevel_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> trayReserve, int nToLevel);
        
        /// <summary>
        /// Its parameter types are identical to AddTrayReserve's, and only the nullable id is named
        /// trayReserveType instead of pReserve. C# cannot overload two methods with the same
        /// parameter types, so the suffix 2 is what keeps them distinct.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AddTrayReserve2(int nOid, int nParentId, int nServerId, System.Nullable<int> trayReserveType, int nLevel, bool bFitReserve);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AddTrayReserve2_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> trayReserveType, int nLevel, bool bFitReserve);
        
        /// <summary>
        /// The set_ and get_ operations from here on use property accessor naming but are ordinary
        /// operations. Each set_ call sends one value for the feeder named by the three
        /// identifiers, so changing several values costs one round trip per value unless a combined
        /// operation such as SetOffset covers them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StartTrack")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StartTrack(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StartTrack_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StartTrack_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sends a single bool. This contract declares no get_Fixed to read the value back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Fixed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Fixed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Fixed_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Offsets can be set per axis for X, Y and Z. Carrier offsets can be set for X and Y only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_CarrierOffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CarrierOffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_CarrierOffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CarrierOffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// set_OffsetZ is declared after set_CarrierOffsetX. Declaration order has no effect on the
        /// wire, because WCF matches operations by name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_CarrierOffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CarrierOffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_CarrierOffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CarrierOffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// get_TrayFeederTypeNi and get_TrayFeederType take the same arguments and return the same
        /// data type. Their signatures differ only in name, so which one to call cannot be told
        /// from the signatures alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederTypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType get_TrayFeederTypeNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederTypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType get_TrayFeederTypeNi_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType get_TrayFeederType(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType get_TrayFeederType_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_TrayFeederType takes a nullable id named value, and set_TrayFeederTypeRef takes a
        /// nullable id named nCouplerOid. The argument types match, so the parameter name is all
        /// that separates them in the signature.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TrayFeederType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TrayFeederType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TrayFeederType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TrayFeederType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TrayFeederTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TrayFeederTypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TrayFeederTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TrayFeederTypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int, and its long form a plain long. Unlike the nullable arguments of
        /// the setters, the result can never be null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TrayFeederTypeRef(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_TrayFeederTypeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The Type group from here mirrors the TrayFeederType group above operation for operation,
        /// with the same argument and return types. get_TypeNi, get_Type, set_Type, set_TypeRef and
        /// get_TypeRef each match their TrayFeederType counterpart, and each has an obsolete int
        /// form and a current long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType get_TypeNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType get_TypeNi_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType get_Type(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Type_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType get_Type_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Type_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// As with get_TrayFeederTypeRef, the obsolete form returns int and this form returns long.
        /// A reference above 2,147,483,647 can therefore only be read through this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The Carriers operations work on the carriers of the given feeder. CarriersAdd passes a
        /// nullable id, while remove, swap and move name entries by int index or key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CarriersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CarriersAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="CarriersAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CarriersAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// nIndex is an int in both forms. Nothing in the contract bounds it, so range checks are
        /// left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CarriersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CarriersRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="CarriersRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CarriersRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Takes only the identifiers and returns nothing. Because the call is request-reply, the
        /// declared fault is the only way the caller learns of a failure.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CarriersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CarriersClear(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="CarriersClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CarriersClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes two int keys, and the contract does not forbid equal values. A call with nKey1
        /// equal to nKey2 is therefore valid as far as the signature goes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CarriersSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CarriersSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="CarriersSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CarriersSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// The keys stay int in the long form, just as in CarriersSwap and CarriersRemove. Across
        /// the whole Carriers group only the feeder identifiers were widened.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CarriersMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CarriersMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Any operation added after this one needs its own FaultContract attribute and a unique
        /// operation name. Neither is inherited from the declarations above, and a duplicate name
        /// makes WCF reject the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CarriersMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CarriersMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
    #endregion
}
