/*
 * Declares the WCF service contract for a whispering configuration object, whose members deal with
 * per-lane port numbers and flags for activation and default ports. Every operation except Create
 * and CreateWithInitialData targets the object by its nOid, nParentId and nServerId triple.
 * Lane-specific queries and the custom-port setter each come in two forms: an obsolete one typed
 * by ConveyorLaneType and an _Int twin that takes the lane as a plain int. The contract requires a
 * WCF session, and every operation can fail with SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    
    
    /// <summary>
    /// Requiring a session rules out sessionless bindings. The Namespace text must match exactly on
    /// both ends, because it forms the prefix of every operation's action.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IT" +
        "heHermesStandardWhisperingConfiguration")]
    public interface ITheHermesStandardWhisperingConfiguration {
        
        /// <summary>
        /// Returns a deserialized copy of the object's data contract. Values changed through the
        /// set_ operations are only seen after another Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration Create();
        
        /// <summary>
        /// The initial data travels by value; the returned configuration is a new deserialized
        /// instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration dcInitializeData);

        /// <summary>
        /// Obsolete enum-typed form; callers compiling against it get a warning. Because no Name is
        /// given, this form and its _Int twin are separate wire operations named after their
        /// methods.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        int GetEffectiveTheHermesStandardPortNumber(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType lane);
        
        /// <summary>
        /// Same query as the obsolete overload above, with the lane passed as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetEffectiveTheHermesStandardPortNumber_Int(int nOid, int nParentId, int nServerId, int lane);
        
        /// <summary>
        /// Obsolete; GetCustomTheHermesStandardPortNumber_Int is the int-lane form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        int GetCustomTheHermesStandardPortNumber(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType lane);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetCustomTheHermesStandardPortNumber_Int(int nOid, int nParentId, int nServerId, int lane);
        
        /// <summary>
        /// Writes the port number for the single lane given as the fourth argument and returns
        /// nothing. The obsolete form takes the lane as ConveyorLaneType, and the _Int form below
        /// takes it as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void SetCustomTheHermesStandardPortNumber(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType lane, int portNumber);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetCustomTheHermesStandardPortNumber_Int(int nOid, int nParentId, int nServerId, int lane, int portNumber);
        
        /// <summary>
        /// Obsolete; GetTheHermesStandardDefaultPortNumber_Int is the int-lane form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        int GetTheHermesStandardDefaultPortNumber(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType lane);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetTheHermesStandardDefaultPortNumber_Int(int nOid, int nParentId, int nServerId, int lane);

        /// <summary>
        /// Neither set_IsActivated nor set_UseDefaultPorts has a get_ counterpart in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsActivated")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsActivated(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseDefaultPorts")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseDefaultPorts(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// The left and right server port numbers are the only values in this contract exposed
        /// through both a get_ and a set_ operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TheHermesStandardServerPortNumberLeft")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TheHermesStandardServerPortNumberLeft(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TheHermesStandardServerPortNumberLeft")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TheHermesStandardServerPortNumberLeft(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TheHermesStandardServerPortNumberRight")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TheHermesStandardServerPortNumberRight(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TheHermesStandardServerPortNumberRight")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TheHermesStandardServerPortNumberRight(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Add, Remove and Clear form a trio keyed by an int key1; Add takes a nullable value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CustomPortConfigurationAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CustomPortConfigurationAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);
    
        [System.ServiceModel.OperationContractAttribute(Name="CustomPortConfigurationRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CustomPortConfigurationRemove(int nOid, int nParentId, int nServerId, int key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CustomPortConfigurationClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CustomPortConfigurationClear(int nOid, int nParentId, int nServerId);
    }
}
