/*
 * Declares a WCF service contract of identity lookup queries that needs a session. Each of the
 * five queries has an obsolete form using int identities and a _Long form using long identities.
 * Calling an obsolete form gives a compiler warning, but the operation is still part of the
 * contract. Every operation lists SiplaceProInterfaceFault as a fault contract, so a server
 * failure reaches the client as a typed FaultException of that type.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System.ServiceModel;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding that cannot carry a session. The Namespace
    /// goes into every action name, so it must match the server contract exactly.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects" +
        "/IPrivateHelpers")]
    public interface IPrivateHelpers {
        
        /// <summary>
        /// Sends placement list ids as int and gets back an int-keyed dictionary; setFilter passes
        /// a SetType choice along.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.Dictionary<int, AlternativeComponentRuleSet> QueryAlternativeComponentRuleSets(System.Collections.Generic.List<int> placementListIdentities, SetType setFilter);
        
        /// <summary>
        /// WCF does not allow two operations with the same name in one contract, so the long form
        /// carries a _Long suffix instead of being an overload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, AlternativeComponentRuleSet> QueryAlternativeComponentRuleSets_Long(System.Collections.Generic.List<long> placementListIdentities, SetType setFilter);
        
        /// <summary>
        /// Takes the board group GUID as a string and returns identities as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<int> QueryRecipesContainingBoardGroupGuid(string strBoardGroupGuid);
        
        /// <summary>
        /// Takes the same string argument; only the width of the returned identities changes, to
        /// long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<long> QueryRecipesContainingBoardGroupGuid_Long(string strBoardGroupGuid);
        
        /// <summary>
        /// Takes a single int setup identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<int> QueryUsedPlacementListOfAllRecipesUsingSetup(int setupIdentity);
        
        /// <summary>
        /// A setup identity above Int32.MaxValue can be passed only through this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<long> QueryUsedPlacementListOfAllRecipesUsingSetup_Long(long setupIdentity);
        
        /// <summary>
        /// Takes int board identities, so none may be beyond int range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<int> QueryUsedPlacementListOfBoards(System.Collections.Generic.List<int> boardIdentities);
        
        /// <summary>
        /// Uses List&lt;long&gt; both for the argument and for the result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<long> QueryUsedPlacementListOfBoards_Long(System.Collections.Generic.List<long> boardIdentities);
        
        /// <summary>
        /// Int form of the recipe identity query.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<int> QueryUsedPlacementListOfRecipes(System.Collections.Generic.List<int> recipeIdentities);
        
        /// <summary>
        /// Long form of the recipe query, named in the obsolete attribute of the int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<long> QueryUsedPlacementListOfRecipes_Long(System.Collections.Generic.List<long> recipeIdentities);
    }
}
