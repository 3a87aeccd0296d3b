/*
 * Declares a session-bound WCF service contract for OptimizerData objects. Its operations are
 * named for creating such objects (empty, initialized or from a supplied OptimizerData), reloading
 * one, signalling an association change, and working on a RecipesLastOptimized collection with a
 * nullable key and a double value. Unlike IOptRestrictions, each id-based operation here addresses
 * the object by three ids: nOid, nParentId and nServerId. The _Long forms widen all three
 * together. Every operation declares SiplaceProInterfaceFault, and each int-id form is marked
 * Obsolete.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #pragma warning disable 1591

    /// <summary>
    /// Attribute arguments must be compile-time constants, and two string literals joined with +
    /// still form one. The split Namespace therefore equals the single unbroken string, and action
    /// names are unaffected.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IOptimizerD" +
        "ata", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IOptimizerData : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Takes no arguments. CreateInitialized, Create and CreateWithInitialData are separate
        /// operations with distinct wire names, not overloads.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData CreateInitialized();
        
        /// <summary>
        /// Reload needs the parent and server ids as well as nOid, and the int form caps each of
        /// them at 2,147,483,647.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// All three ids become long together; no form mixes int and long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes an AssociationId value. It is obsolete without a message, so calls raise only the
        /// generic CS0612 warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so the wire name is AssociationChanged_Int. It takes the same ids as
        /// AssociationChanged but passes aid as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The three ids widen to long, but aid stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Parameterless like CreateInitialized; only the wire names Create and CreateInitialized
        /// distinguish the two.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData Create();
        
        /// <summary>
        /// Sends a whole OptimizerData as dcInitializeData and receives an OptimizerData back, so
        /// one data contract serves as both input and result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData dcInitializeData);
        
        /// <summary>
        /// key1 is nullable, so null can be sent as the key, paired with a double value1.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesLastOptimizedAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, double value1);
        
        /// <summary>
        /// key1 widens to Nullable&lt;long&gt; along with the three ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesLastOptimizedAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, double value1);
        
        /// <summary>
        /// Removal identifies the entry by key1 alone, with no value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesLastOptimizedRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
        
        /// <summary>
        /// The long form of RecipesLastOptimizedRemove; key1 becomes Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesLastOptimizedRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
        
        /// <summary>
        /// Takes only the three ids that address the object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesLastOptimizedClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The long-id form of RecipesLastOptimizedClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesLastOptimizedClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes exactly the arguments of RecipesLastOptimizedAdd but returns an int instead of
        /// nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int RecipesLastOptimizedAdd2(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, double value1);
        
        /// <summary>
        /// The return widens to long in step with the ids and key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesLastOptimizedAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long RecipesLastOptimizedAdd2_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, double value1);
    }

    #pragma warning restore 1591
}
