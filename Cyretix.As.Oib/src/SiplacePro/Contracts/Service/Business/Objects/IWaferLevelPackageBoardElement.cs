/*
 * Declares a WCF service contract for reading, writing and creating one kind of board element over
 * a session channel. It also declares the constants and serializable enums used for download
 * processing in line control. Every operation except Create and CreateWithInitialData addresses
 * its target with the same triple of identifiers: an object id, a parent id and a server id. Most
 * operations come in two forms: an int-id form marked obsolete and a long-id form with its own
 * operation name. Properties are exposed as separate get_ and set_ operations, so each read or
 * write is its own service call. The enums carry data contract attributes so that their member
 * names travel in messages.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// SessionMode.Required makes WCF refuse any binding that cannot carry a session, so clients
    /// need a session-capable binding such as net.tcp. Calls made through one channel then belong
    /// to one session. The contract also inherits the operations of IChannelPing, and a proxy for
    /// it exposes them as well.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IWaferLev" +
        "elPackageBoardElement")]
    public interface IWaferLevelPackageBoardElement : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        /// <summary>
        /// Reload returns a data contract for the element named by the triple. WCF deserializes it
        /// on the client, so changes to the returned object stay local. This int form cannot pass
        /// an id above int.MaxValue (2,147,483,647), and Reload_Long takes the same ids as long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// WCF requires operation names to be unique within a contract, so the long-id form is
        /// exposed as Reload_Long rather than as an overload of Reload. Its return type is the same
        /// as Reload's.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Obsolete is given no message here, so callers get a bare compiler warning. This form
        /// passes the association as an AssociationId value, while the two _Int forms below pass it
        /// as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// This attribute sets no Name, so WCF uses the method name AssociationChanged_Int as the
        /// operation name. Renaming the method therefore changes the wire contract that existing
        /// clients call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// This form widens the three ids to long but keeps the association id as int, so only the
        /// ids differ from AssociationChanged_Int. It also sets no Name, so the method name is the
        /// operation name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Create takes no identifiers and no initial data. It returns the element data contract,
        /// like Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement Create();
        /// <summary>
        /// The service receives a serialized copy of dcInitializeData, so later changes to the
        /// caller's object do not reach the created element. The parameter and the result share one
        /// data contract type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement dcInitializeData);
        /// <summary>
        /// The grid board can be read in two shapes. get_GridBoardNi and get_GridBoard return a
        /// GridBoard data contract, while get_GridBoardRef returns only a number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GridBoardNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard get_GridBoardNi(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// This is the long-id twin of get_GridBoardNi, named separately because operation names
        /// must be unique.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GridBoardNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard get_GridBoardNi_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// get_GridBoard has the same parameters and return type as get_GridBoardNi, so only the
        /// operation name tells the two apart. A client that calls the other one still compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GridBoard")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard get_GridBoard(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_GridBoard_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard get_GridBoard_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The value is Nullable&lt;int&gt;, so a client can send null as well as a number. In this
        /// int form the number cannot exceed int.MaxValue.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GridBoard")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GridBoard(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// Here both the identifiers and the nullable value widen to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GridBoard_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GridBoard_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        /// <summary>
        /// set_GridBoardRef takes its value under the name nCouplerOid. It is nullable, so it
        /// accepts the same null-or-number input as set_GridBoard.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GridBoardRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GridBoardRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        /// <summary>
        /// This long-id form also widens the nullable nCouplerOid to long, matching
        /// set_GridBoard_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GridBoardRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GridBoardRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        /// <summary>
        /// get_GridBoardRef returns a plain int, not Nullable&lt;int&gt;, so unlike the setters it
        /// has no way to return null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GridBoardRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_GridBoardRef(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// This form returns long, so it can return a reference above 2,147,483,647, which the int
        /// getter above cannot hold.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GridBoardRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_GridBoardRef_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The _Int suffix marks that the orientation travels as an int. The contract declares no
        /// getter for orientation, so a value set here can only be seen through Reload's data
        /// contract, if that contract carries it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardOrientation_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// The ids widen to long, but the orientation value stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardOrientation_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// ExplicitOffsetX and ExplicitOffsetY have setters but no getters in this contract. The
        /// values are doubles, and the contract states no unit or range for them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ExplicitOffsetX(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ExplicitOffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// This is the Y partner of set_ExplicitOffsetX, with the same int-id and long-id pair of
        /// forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ExplicitOffsetY(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ExplicitOffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// MoldingCenterOffsetX and MoldingCenterOffsetY are also write-only here, taking doubles
        /// with no stated unit or range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingCenterOffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MoldingCenterOffsetX(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingCenterOffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MoldingCenterOffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingCenterOffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MoldingCenterOffsetY(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingCenterOffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MoldingCenterOffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Each axis's molding factor is written as a separate numerator and denominator, each a
        /// double. get_MoldingFactorX and get_MoldingFactorY return int, and no getter for either
        /// denominator is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorNumeratorX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MoldingFactorNumeratorX(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorNumeratorX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MoldingFactorNumeratorX_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// The X denominator is write-only in this contract. The numerator is sent in its own call,
        /// so the two parts reach the service as separate messages.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorDenominatorX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MoldingFactorDenominatorX(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorDenominatorX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MoldingFactorDenominatorX_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// This is the Y numerator setter, the counterpart of set_MoldingFactorNumeratorX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorNumeratorY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MoldingFactorNumeratorY(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorNumeratorY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MoldingFactorNumeratorY_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// The Y denominator is likewise write-only. No getter for it is declared anywhere in the
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorDenominatorY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MoldingFactorDenominatorY(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorDenominatorY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MoldingFactorDenominatorY_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// get_OffsetX and get_OffsetY are read-only here, since the contract declares no
        /// set_OffsetX or set_OffsetY. The writable X offsets in this contract are ExplicitOffsetX
        /// and MoldingCenterOffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetX(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetX_Long(long nOid, long nParentId, long nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetY(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetY_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// get_MoldingFactorX returns int, although its numerator and denominator are set as
        /// doubles. The contract does not state how the two relate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MoldingFactorX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_MoldingFactorX(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_MoldingFactorX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MoldingFactorX_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// This is the Y counterpart of get_MoldingFactorX and likewise returns int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MoldingFactorY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_MoldingFactorY(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_MoldingFactorY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MoldingFactorY_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The X numerator in MicroMeter has its own getter and setter pair. It is the only molding
        /// factor part on the X axis that the contract lets a client read on its own.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MoldingFactorNumeratorXMicroMeter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_MoldingFactorNumeratorXMicroMeter(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_MoldingFactorNumeratorXMicroMeter_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_MoldingFactorNumeratorXMicroMeter_Long(long nOid, long nParentId, long nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorNumeratorXMicroMeter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MoldingFactorNumeratorXMicroMeter(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorNumeratorXMicroMeter_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MoldingFactorNumeratorXMicroMeter_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// This is the Y MicroMeter numerator getter, paired with
        /// set_MoldingFactorNumeratorYMicroMeter below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MoldingFactorNumeratorYMicroMeter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_MoldingFactorNumeratorYMicroMeter(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_MoldingFactorNumeratorYMicroMeter_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_MoldingFactorNumeratorYMicroMeter_Long(long nOid, long nParentId, long nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorNumeratorYMicroMeter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MoldingFactorNumeratorYMicroMeter(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_MoldingFactorNumeratorYMicroMeter_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MoldingFactorNumeratorYMicroMeter_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// get_AssembledPCBCountString returns text rather than a number, and the contract says
        /// nothing about its format.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssembledPCBCountString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_AssembledPCBCountString(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_AssembledPCBCountString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_AssembledPCBCountString_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The recipe is read in the same three shapes as the grid board. get_RecipeNi and
        /// get_Recipe return a Recipe data contract, and get_RecipeRef returns a number. The
        /// contract declares no recipe setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe get_RecipeNi(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe get_RecipeNi_Long(long nOid, long nParentId, long nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_Recipe")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe get_Recipe(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_Recipe_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe get_Recipe_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// get_RecipeRef returns a plain int, so it cannot report a reference above int.MaxValue;
        /// get_RecipeRef_Long returns long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RecipeRef(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_RecipeRef_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// XDimension and YDimension are read-only doubles. The contract states no unit for them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_XDimension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_XDimension(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_XDimension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_XDimension_Long(long nOid, long nParentId, long nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_YDimension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_YDimension(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="get_YDimension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_YDimension_Long(long nOid, long nParentId, long nServerId);
    }
}
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts {
    /// <summary>
    /// These are const strings, so their values are compiled into every calling assembly, and
    /// changing one here does not reach a caller until that caller is rebuilt. The three namespace
    /// strings share one prefix and differ only in their last segment: Data, Service or Message.
    /// </summary>
    public static class Constants {
        public const string NamespaceUriData = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data";
        
        public const string NamespaceUriService = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service";
        
        public const string NamespaceUriMessage = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Message";
        
        /// <summary>
        /// DownloadTopic and SetupDownloadTopic are plain topic-name strings that differ only by
        /// the word Setup. Any code that matches on them compares the exact text.
        /// </summary>
        public const string DownloadTopic = "OIB_LineControl_Download";
        
        public const string SetupDownloadTopic = "OIB_LineControl_SetupDownload";
    }
    
    /// <summary>
    /// ConveyorLanes is a plain enum, not flags. Both has its own value, 2, rather than being Right
    /// | Left. Because Right is 0, Right | Left would evaluate to 1, which is Left.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
    public enum ConveyorLanes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Both = 2,
        
        /// <summary>
        /// Reserved1 through Reserved5 name the values 3 to 7, which lets those numbers serialize.
        /// DataContractSerializer throws when it meets an enum value that has no EnumMember.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 7,
    }
    
    /// <summary>
    /// These options are flags with one power of two each, so they combine with the | operator; for
    /// example, AutoWidthAdjust | CheckFiducials = 2 + 32 = 34. None is 0, so HasFlag(None) is true
    /// for any value. Under DataContractSerializer, a combination is written as the space-separated
    /// names of its members.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
    [System.FlagsAttribute()]
    public enum DownloadProcessingOptions {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetupChangeWithoutClearedLine = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoWidthAdjust = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LotSizeMode = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BarcodeMode = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisplaySetupOnly = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckFiducials = 32,
        
        /// <summary>
        /// CreateBcRecipeByLcs (64) and CreateBcRecipeWithSingleBoardByLcs (128) are separate bits,
        /// so both can be set in one value. This type itself does nothing to keep them apart.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateBcRecipeByLcs = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateBcRecipeWithSingleBoardByLcs = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrepareBcRecipesInBackground = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OverwriteFeederSettings = 512,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LotSizeContinue = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllowUploadFeederSettings = 2048,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateActualSetupDuringDownload = 4096,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RestorePreviousOptimizedSetupAfterSetupChange = 8192,
        
        /// <summary>
        /// The reserved members run from Reserved (16384) up to Reserved10 (2097152), the highest
        /// bit this enum names. There is no Reserved1 through Reserved3 here; numbering jumps from
        /// Reserved to Reserved4.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved = 16384,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 32768,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 65536,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 131072,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 262144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 524288,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 1048576,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 2097152,
    }
    
    /// <summary>
    /// DownloadResults is a flags enum in which Failed is 0. A value with none of the three Ok
    /// flags set therefore reads as Failed, and HasFlag(Failed) is true for every value. Test each
    /// stage with its own flag; for example, 3 = IntegrityCheckOk | DataPreparationOk lacks
    /// DataTransmissionOk (4).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
    [System.FlagsAttribute()]
    public enum DownloadResults {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IntegrityCheckOk = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataPreparationOk = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataTransmissionOk = 4,
        
        /// <summary>
        /// Reserved1 through Reserved5 carry the values 5 to 9.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 9,
    }
    
    /// <summary>
    /// IntegrityCheckMode is a plain enum holding one mode at a time. None, at 0, is also the
    /// type's default, the four named modes are 0 to 3, and Reserved1 to Reserved5 take 4 to 8.
    /// AllowHeadstepRecalcuation keeps its spelling as part of the wire contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
    public enum IntegrityCheckMode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WarnOnly = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllowHeadstepRecalcuation = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForceHeadstepRecalculation = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 8,
    }
    
    /// <summary>
    /// This enum starts at 1, so 0, the default value of the type, has no member.
    /// DataContractSerializer throws on a field left at 0, so a value of this type needs an
    /// explicit member before it is sent.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
    public enum IntegrityCheckModeForRepartitioning {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllowRepartitioning = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AvoidRepartitioning = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AvoidRepartitioningAndKeepSequence = 3,
        
        /// <summary>
        /// FindBestResult is 4, the last named mode before the reserved values 5 to 9.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FindBestResult = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 9,
    }
}
