/*
 * Defines a WCF service contract that requires a session and groups queries over placement lists,
 * recipes, boards and setups, plus one setup copy operation. Each query exists twice: an obsolete
 * form taking int identities and a _Long form taking long ones. The suffix keeps operation names
 * distinct, because a WCF contract cannot hold two operations with the same name. Every operation
 * declares SiplaceProInterfaceFault, so service errors reach the client as
 * FaultException<SiplaceProInterfaceFault>.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    /// <summary>
    /// A helper interface. SHOULD NOT BE USED EXTERNALLY! Subject to change without any notice!
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IPrivateHelpers",
        SessionMode = SessionMode.Required)]
    public interface IPrivateHelpers
    {
        /// <summary>
        /// The int-keyed rule set query, filtered by setFilter; Obsolete only warns at compile
        /// time, so existing callers still build.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Dictionary<int, AlternativeComponentRuleSet> QueryAlternativeComponentRuleSets(List<int> placementListIdentities, SetType setFilter);

        /// <summary>
        /// Same query with long identities, returning a dictionary keyed by long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, AlternativeComponentRuleSet> QueryAlternativeComponentRuleSets_Long(List<long> placementListIdentities, SetType setFilter);

        /// <summary>
        /// Int form of the recipe lookup; the board group GUID is passed as a string, not as a
        /// Guid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> QueryRecipesContainingBoardGroupGuid(string strBoardGroupGuid);
        
        /// <summary>
        /// Long form of the same lookup, returning recipe identities as long values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<long> QueryRecipesContainingBoardGroupGuid_Long(string strBoardGroupGuid);

        /// <summary>
        /// Int form that takes a single setup identity and returns a list of placement list
        /// identities.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> QueryUsedPlacementListOfAllRecipesUsingSetup(int setupIdentity);
        
        /// <summary>
        /// Long form of the setup query; both its argument and its result widen to long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<long> QueryUsedPlacementListOfAllRecipesUsingSetup_Long(long setupIdentity);

        /// <summary>
        /// Int form that maps a list of board identities to placement list identities.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> QueryUsedPlacementListOfBoards(List<int> boardIdentities);

        /// <summary>
        /// Long form of the board query, with long input and output lists.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<long> QueryUsedPlacementListOfBoards_Long(List<long> boardIdentities);

        /// <summary>
        /// Int form of the same lookup for a list of recipe identities.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> QueryUsedPlacementListOfRecipes(List<int> recipeIdentities);
        
        /// <summary>
        /// Long form of the recipe query; it is the last query pair before the setup copy
        /// operation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<long> QueryUsedPlacementListOfRecipes_Long(List<long> recipeIdentities);

        /// <summary>
        /// Copies setup content of a setup to another
        /// </summary>
        /// <param name="sourceSetup">Setup which contents shall be copied.</param>
        /// <param name="targetSetup">Setup which will get sourceSetup's contents.</param>
        /// <param name="includeFeeders">Setup further will copy feeders.</param>
        /// <param name="includeNozzles">Setup further will copy nozzles.</param>
        /// <param name="matchPlacingAreas">Setup further will copy palcement areas with overlapping vaccum heads.</param>
        /// <returns>CopySetupInfo instance</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CopySetupContentInfo CopySetupContent(long sourceSetup, long targetSetup, bool includeFeeders, bool includeNozzles, bool matchPlacingAreas);
    }
}
