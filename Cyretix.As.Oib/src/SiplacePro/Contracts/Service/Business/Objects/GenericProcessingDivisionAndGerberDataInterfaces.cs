/*
 * Declares two sessionful WCF service contracts through which a client reads and changes
 * server-side objects: a generic processing division and a set of Gerber data. Every operation
 * except Create and CreateWithInitialData names its target object by three ids: object id, parent
 * id and server id, in that order. A client passes the same three ids to each later call on one
 * object. Most operations exist twice: an obsolete form with int ids and a current form with long
 * ids and a separate wire name. Every operation declares SiplaceProInterfaceFault as the typed
 * fault a caller may receive.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the host or channel opens, any binding that
    /// cannot carry a session, so this contract needs a sessionful binding. The Namespace value,
    /// combined with the contract and operation names, forms each operation's default SOAP action,
    /// so changing it breaks existing clients. The contract also includes the operations inherited
    /// from IChannelPing.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "GenericProcessingDivision")]
    public interface IGenericProcessingDivision : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The Name given in OperationContractAttribute is the operation's name on the wire and in
        /// its SOAP action. Renaming the C# method leaves clients working, but editing a Name
        /// breaks them. Obsolete only raises compiler warnings for code that calls this interface;
        /// the operation stays exposed to remote clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of Reload. It takes the same three ids widened to long and
        /// returns a GenericProcessingDivision data contract for that object. The result is a
        /// serialized copy, so changing it on the client changes nothing on the server unless it is
        /// sent back through another operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This AssociationChanged form takes a typed AssociationId, and its Obsolete attribute has
        /// no message, so callers get a warning that names no replacement. The two forms below
        /// carry the association as a plain int instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
        /// <summary>
        /// There is no Name here, so the wire name defaults to the method name
        /// AssociationChanged_Int. Renaming this method therefore changes the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three object ids widen to long in this form; aid stays an int. No long-id form
        /// takes the typed AssociationId, so callers on the long-id path must supply the
        /// association as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create and CreateWithInitialData are the only operations here that take no object ids,
        /// so neither has an int/long pair. The returned data contract is the caller's copy of the
        /// new object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision Create();
        
        /// <summary>
        /// The dcInitializeData argument is serialized to the service. Anything the service changes
        /// in it reaches the caller only through the returned GenericProcessingDivision, never
        /// through the argument instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericProcessingDivision dcInitializeData);

        /// <summary>
        /// The get_ and set_ members are ordinary operations whose names only mimic property
        /// accessors, and each call is a separate round trip. This interface has setters but no
        /// getters. Only Reload, Reload_Long, Create and CreateWithInitialData return the
        /// division's state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ProcessName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProcessName(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// The string value is passed unchanged. The contract declares no rule here on length,
        /// emptiness or null; any rejection arrives as a SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ProcessName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ProcessName_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// OffsetX, OffsetY, OffsetZ and Angle all follow one pattern: an obsolete int-id set_X, a
        /// current set_X_Long, and a double value. The contract states no units or range for any of
        /// them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the OffsetX setter, taking long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// This is the obsolete int-id setter for OffsetY, kept alongside set_OffsetY_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the OffsetY setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// OffsetZ exists only on this interface. IGerberData exposes X and Y offsets but no Z.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the OffsetZ setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// This is the obsolete int-id setter for Angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the Angle setter and the last operation of this contract.
        /// Operations added after it need their own FaultContractAttribute if they are to return
        /// SiplaceProInterfaceFault as a typed fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
    }

    /// <summary>
    /// This contract uses the same session requirement and the same namespace scheme as
    /// IGenericProcessingDivision. Because the namespace differs, operations with matching names in
    /// the two contracts, such as Reload or set_OffsetX, still get different SOAP actions. Unlike
    /// the division contract, this one pairs getters with setters and adds operations that edit a
    /// list of Gerber files.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IG" +
        "erberData")]
    public interface IGerberData : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The file content travels as one string, so the whole file is sent in a single message.
        /// The binding's message size limit and its reader quota for string content length cap the
        /// file size a client can send. The fileName is sent separately, beside the content.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AddGerberFile(int nOid, int nParentId, int nServerId, string stream, string fileName);
        
        /// <summary>
        /// This is the current form of AddGerberFile. Without a Name attribute, its wire name is
        /// the method name AddGerberFile_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AddGerberFile_Long(long nOid, long nParentId, long nServerId, string stream, string fileName);
        
        /// <summary>
        /// The Name "Reload" matches the one in IGenericProcessingDivision. This is allowed because
        /// operation names only need to be unique within a contract, and this one returns
        /// GerberData instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of Reload, returning a serialized GerberData copy for the
        /// object named by the long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// As in the division contract, the typed AssociationId form is obsolete without a message,
        /// and the int forms follow.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
        /// <summary>
        /// The wire name defaults to the method name AssociationChanged_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The ids widen to long while aid stays an int, which matches the division contract's
        /// AssociationChanged_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// This takes no ids and returns a new GerberData data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData Create();
        
        /// <summary>
        /// As with the division, the initial-data argument is copied to the service. The caller
        /// sees the server's result only through the returned GerberData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData dcInitializeData);
        
        /// <summary>
        /// ReInitParser takes only the three ids and returns nothing. The caller learns of failure
        /// only through a SiplaceProInterfaceFault, not through a return value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReInitParser(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of ReInitParser, taking long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ReInitParser_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// layerSetting is nullable, so a caller may send no value at all. The contract does not
        /// define how the service treats null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetLayerName(int nOid, int nParentId, int nServerId, System.Nullable<int> layerSetting);
        
        /// <summary>
        /// In this form layerSetting widens to Nullable&lt;long&gt; along with the ids. The index
        /// and key parameters of the GerberFiles operations, by contrast, stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetLayerName_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> layerSetting);

        /// <summary>
        /// CleanUp takes only the ids and returns nothing. Like the other operations, it reports
        /// failure only as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CleanUp(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of CleanUp, taking long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CleanUp_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Each get_ here reads one value of the object named by the ids and returns it by value. A
        /// later set_ call on the same object does not update a value the client has already read.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetX(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of the OffsetX getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetX_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// set_OffsetX has the same wire name as in IGenericProcessingDivision but belongs to a
        /// different contract, so the two do not collide.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the OffsetX setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// This is the obsolete int-id getter for OffsetY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetY(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of the OffsetY getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetY_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This is the obsolete int-id setter for OffsetY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the OffsetY setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Scale is a double whose allowed range the contract does not state, including whether
        /// zero or negative values are accepted.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Scale")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Scale(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of the Scale getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Scale_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Scale_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This is the obsolete int-id setter for Scale.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Scale")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Scale(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the Scale setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Scale_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Scale_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// AngleDegrees and Angle are separate getter/setter pairs. The contract declares no link
        /// between them, so whether setting one changes what the other returns depends on the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_AngleDegrees(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of the AngleDegrees getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AngleDegrees_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_AngleDegrees_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This is the obsolete int-id setter for AngleDegrees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AngleDegrees(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the AngleDegrees setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleDegrees_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AngleDegrees_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// This is the obsolete int-id getter for Angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Angle(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of the Angle getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Angle_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This is the obsolete int-id setter for Angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the current form of the Angle setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// The coordinate system travels as a plain int in both forms, and the contract restricts
        /// its allowed values no further than int itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CoordSys_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CoordSys_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The ids widen to long, but the returned coordinate system value stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CoordSys_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_CoordSys_Int_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This is the obsolete int-id setter for the coordinate system value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordSys_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The value stays an int, as in the getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordSys_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CoordSys_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// This flag is a bool with getter and setter pairs like the numeric values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConsiderBoardSideCoordSysUponRendering")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of the getter for this flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConsiderBoardSideCoordSysUponRendering_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_ConsiderBoardSideCoordSysUponRendering_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This is the obsolete int-id setter for this flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderBoardSideCoordSysUponRendering")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// This is the current form of the setter for this flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderBoardSideCoordSysUponRendering_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConsiderBoardSideCoordSysUponRendering_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// This returns a System.Drawing.RectangleF, so client and service must both resolve that
        /// type. Its coordinates are float, unlike the double offsets, scale and angles above, so
        /// values read here carry less precision.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RealWorldExtent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Drawing.RectangleF get_RealWorldExtent(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of the extent getter. There is no setter, so this is the only
        /// read-only value in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RealWorldExtent_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Drawing.RectangleF get_RealWorldExtent_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The GerberFiles operations edit an ordered list held with the object: add, remove,
        /// clear, swap and move. The added value is nullable, and the contract does not define what
        /// adding null does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The added value widens to Nullable&lt;long&gt; in this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// Removal is by position (nIndex), not by the value that was added. Removing an entry may
        /// therefore change the positions of later ones for any following call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// nIndex stays an int even though the ids are long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        /// This clears the whole list at once. Per-entry removal goes through GerberFilesRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the current form of GerberFilesClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Swap takes two int keys naming the entries to exchange. The contract does not say
        /// whether equal or out-of-range keys are accepted or rejected with a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// The keys stay int in the long-id form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Move takes a source key and a target key. Unlike Swap, only one entry is named as
        /// moving, so the entries between the two keys may shift.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GerberFilesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// This is the current form of GerberFilesMove, with int keys and long ids, and the last
        /// operation of IGerberData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GerberFilesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
