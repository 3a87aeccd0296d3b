/*
 * Declares the WCF service contract through which a client creates StopEdge objects, reloads them,
 * and reads or changes their properties and StopperInfos list, one value per call. Most members
 * come in pairs: an obsolete form taking int identifiers and a form ending in _Long taking long
 * identifiers. Each pair has distinct operation names, so both forms can sit on one contract.
 * Apart from creation, every call addresses its target by the triple nOid, nParentId, nServerId.
 * Every operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The Namespace is split across two literals joined with +, and C# folds them into one
    /// constant at compile time. The wire namespace is therefore one unbroken URI, and it must stay
    /// unchanged character for character for existing clients to match operations.
    /// SessionMode.Required ties the contract to a binding that supports sessions; WCF refuses to
    /// open an endpoint for this contract on a sessionless binding.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStopEd" +
        "ge", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IStopEdge : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {

        /// <summary>
        /// Takes nSubID as Nullable&lt;int&gt;, so a caller may pass null here. By contrast,
        /// set_SubID and set_SubID_Long below take a plain int, so only creation can leave the
        /// value absent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge CreateInitialized(System.Nullable<int> nSubID);
        
        /// <summary>
        /// The explicit Name fixes the operation name on the wire. Renaming the C# method alone
        /// leaves what clients call unchanged. The Obsolete message makes the compiler warn any
        /// caller still using this int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Three notifications share this purpose. This one passes a typed AssociationId and is
        /// marked Obsolete without a message, so the warning names no replacement.
        /// AssociationChanged_Int passes the association as a plain int, and
        /// AssociationChanged_Int_Long pairs that int with long identifiers. None of them return
        /// data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// OperationContract has no Name here, so the wire name is the method name
        /// AssociationChanged_Int. Renaming the method renames the operation and breaks callers
        /// built against the old name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the identifiers widen to long. The association value aid stays an int in both _Int
        /// forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create takes no arguments, while CreateWithInitialData takes a StopEdge data contract to
        /// seed the new object. Both return a StopEdge data contract to the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge dcInitializeData);
        
        /// <summary>
        /// Property access is split into get_ and set_ operations named like property accessors.
        /// Each call carries the full identifier triple and changes one value per round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SubID(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SubID_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubID_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This getter and the setter after it are the obsolete int forms for DefaultPositionX. The
        /// value itself is a double in both the int and long forms; only the identifiers change
        /// type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultPositionX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_DefaultPositionX(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultPositionX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultPositionX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultPositionX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DefaultPositionX_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultPositionX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultPositionX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// StopperInfos is edited as a list through Add, Remove, Clear, Swap and Move operations.
        /// In this int form Add takes Nullable&lt;int&gt;, whereas StopperInfosAdd_Long takes
        /// Nullable&lt;long&gt;, so the element type widens along with the identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Removes by position through nIndex rather than by value. nIndex stays an int in the
        /// _Long form too.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Swap exchanges the entries at nKey1 and nKey2, and Move takes a source nKeyFrom and a
        /// target nKeyTo. Both keys are ints.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// These are the _Long counterparts of the list operations. Only the object identifiers and
        /// the added value are long; nIndex, nKey1, nKey2, nKeyFrom and nKeyTo remain int, so list
        /// positions keep the same range in both forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosClear_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
