/*
 * Declares the session-bound WCF contract for barcode verification objects. It covers create and
 * reload operations, association change notices, setters for side, mode, status, verified action,
 * not-verified action and source, and a group of operations that edit the object's verify rules.
 * Unlike the other barcode contracts, the setters and rule operations exist only in long form, and
 * int forms remain only for reload and association changes. Setters whose names end in _Int_Long
 * pass their value as a plain int. Every operation declares SiplaceProInterfaceFault as its typed
 * fault.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required requires a session-capable binding. The joined namespace string is part
    /// of every action name and must match on client and service.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Object" +
        "s/IBarcodeVerification", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IBarcodeVerification : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// The obsolete int form of Reload_Long; both return a BarcodeVerification data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeVerification Reload(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name = "Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeVerification Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes an AssociationId, while the two _Int forms take a plain int; only
        /// AssociationChanged_Int_Long is current.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Creates a BarcodeVerification without input values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeVerification Create();
        
        /// <summary>
        /// dcInitializeData is serialized by value; the returned instance is the only place the
        /// service's result shows up.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeVerification CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeVerification dcInitializeData);
        
        /// <summary>
        /// The value is sent as a plain int, which the _Int in the name marks, so the caller passes
        /// the numeric value directly. Only a long form exists for this setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Side_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Side_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Same shape as set_Side_Int_Long: long ids and an int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Mode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Mode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// The only setter here with a bool value, so its name has no _Int part.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Status_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Status_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Takes an int value like the other _Int_Long setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VerifiedAction_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerifiedAction_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Counterpart of set_VerifiedAction_Int_Long with the same argument types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NotVerifiedAction_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NotVerifiedAction_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the source as a plain int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Source_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Source_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// value is Nullable of long, so a client may send null. WCF serializes it as a nil
        /// element, so null reaches the service as null and not as zero.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerifyRulesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerifyRulesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// nIndex is an int position in the rule list even though the object ids are long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerifyRulesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerifyRulesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Takes only the id triple and no index or value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerifyRulesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerifyRulesClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The two keys are ints; both must be given for a swap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerifyRulesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerifyRulesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// nKeyFrom and nKeyTo are ints, in the same id shape as VerifyRulesSwap_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerifyRulesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerifyRulesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
