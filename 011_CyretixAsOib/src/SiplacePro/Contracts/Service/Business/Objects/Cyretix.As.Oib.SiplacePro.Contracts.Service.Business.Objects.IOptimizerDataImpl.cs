using System;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// Contract for the OptimizerData object part. Like IOptRestrictionRule, each per-object
    /// operation takes nOid, nParentId and nServerId, and SessionMode.Required limits it to
    /// session-capable bindings. Unlike the rule's, CreateInitialized here takes no arguments.
    /// RecipesLastOptimized maps a Nullable&lt;int&gt; key to a double, and Remove goes by that
    /// key. RecipesLastOptimizedAdd2 takes the same arguments as RecipesLastOptimizedAdd but
    /// returns an int. The contract has no operation to read the collection back.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IOptimizerData")]
    public interface IOptimizerData {
        
        /// <summary>
        ///Create a new OptimizerData object part instance and set the initial value
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData CreateInitialized();
        
        /// <summary>
        ///Reload action discarding all local changes and set new object identifier
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData Reload(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <summary>
        ///Called after all associations are changed (can be used for complex business logic)
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid) ;
        
        /// <summary>
        /// Without a Name, the wire name is the method name, so renaming AssociationChanged_Int
        /// breaks existing clients. It takes the association id as a plain int, where the obsolete
        /// AssociationChanged takes the AssociationId enum. That obsolete form only warns at
        /// compile time and stays callable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int aid);
        
        /// <summary>
        ///Create a new OptimizerData object part instance.
        ///The service is responsible for assigning an object identifier for the new instance.
        ///Create is only called on root objects. Create does not call Reload.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData Create();
        
        /// <summary>
        ///Create a new OptimizerData object part instance with the given initialization data and copy this data to the object.
        ///The service is responsible for assigning an object identifier for the new instance.
        ///Create is only called on root objects. Create does not call Reload.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData CreateWithInitialData(
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData dcInitializeData);
        
        /// <summary>
        ///Adds the _DoubleId/ _Double value pair to the _RecipesLastOptimized collection.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesLastOptimizedAdd(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1, 
                    double value1) ;
        
        /// <summary>
        ///Removes the _DoubleId/ _Double value pair from the _RecipesLastOptimized collection by _DoubleId key.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesLastOptimizedRemove(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1) ;
        
        /// <summary>
        ///Clears the _RecipesLastOptimized collection.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesLastOptimizedClear(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <summary>
        ///Adds the _DoubleId/ _Double value pair to the _RecipesLastOptimized collection.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int RecipesLastOptimizedAdd2(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> key1, 
                    double value1) ;
    }
}
