/*
 * Declares the session-based WCF service contract through which clients drive the optimizer:
 * checking a recipe's integrity, starting, cancelling or stopping a run, and reading its messages
 * and results, plus Spotx load/save and a license query. Because it inherits the configuration,
 * check-alive and service-state contracts, one session exposes all of those operations together.
 * Most operations come in pairs, keyed either by recipe name or path or by a numeric OID. The int
 * OID forms are marked obsolete in favour of _Long twins that take a long.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required means the binding must support sessions, so all calls from one client
    /// travel over one session channel. A binding without session support is rejected when the
    /// channel or service is opened.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Name="IOptimizer", Namespace="http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IOptimizer : IConfiguration, Cyretix.As.Oib.Common.Contracts.Service.ICheckAlive, IServiceState
    {
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void Cancel();
        /// <summary>
        /// The overall result is the return value, while the message list and its error, warning
        /// and info counts come back as out parameters. WCF packs out parameters into the reply
        /// message, so a caller gets all of them from one round trip.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        IntegrityCheckResult CheckIntegrity(string recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use the new method CheckIntegrity2_Long which uses OID of type long.")]
        IntegrityCheckResult CheckIntegrity2(int recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount);
        /// <summary>
        /// This is the long-OID replacement for CheckIntegrity2. The int overload stays in the
        /// contract, so existing callers can still reach it over the wire, but new code that calls
        /// it gets only a compiler warning.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        IntegrityCheckResult CheckIntegrity2_Long(long recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        List<OptimizerMessage> GetOptimizerMessages(string ObjectName, ObjectType objectType);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method GetOptimizerMessages2_Long which uses OID of type long.")]
        List<OptimizerMessage> GetOptimizerMessages2(int nOID, ObjectType objectType);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        List<OptimizerMessage> GetOptimizerMessages2_Long(long nOID, ObjectType objectType);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        RecipeDataRecipe GetOptimizerResultsForRecipe(string ObjectName);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use the new method GetOptimizerResultsForRecipe2_Long which uses OID of type long.")]
        RecipeDataRecipe GetOptimizerResultsForRecipe2(int nOID);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        RecipeDataRecipe GetOptimizerResultsForRecipe2_Long(long nOID);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        bool HasAdapterLicense();
        /// <summary>
        /// LoadSpotx and SaveSpotx declare no FaultContract, so a client has no typed
        /// SiplaceProOptimizerFault to catch for them. They pass request and result message objects
        /// instead of loose parameters.
        /// </summary>
        [OperationContract]
        LoadSpotxResult LoadSpotx(LoadSpotxRequest request);
        [OperationContract]
        SaveSpotxResult SaveSpotx(SaveSpotxRequest request);
        /// <summary>
        /// Obsolete with error set to true makes any compiled call to Start, Start2,
        /// Start2WithClientId or StartWithClientId a build error. The operations still stay in the
        /// contract, so already-built clients can keep calling them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use StartExt instead and add ClientIdBehavior", true)]
        void Start(string fullpath, string strEndpointAddress, string strBinding);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use StartExt2_Long instead and add ClientIdBehavior", true)]
        void Start2(int nOID, string strEndpointAddress, string strBinding);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use StartExt2_Long instead", true)]
        void Start2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);
        /// <summary>
        /// This is the non-obsolete start by full path. Next to the runtime parameters it takes an
        /// endpoint address and a binding as plain strings, plus a client instance id and a flag
        /// for using only new callbacks.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartExt(string fullpath, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use the new method StartExt2_Long which uses OID of type long.")]
        void StartExt2(int nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartExt2_Long(long nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use StartExt instead", true)]
        void StartWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void Stop();

        /// <summary>
        /// A property cannot itself be an operation, so OperationContract sits on the getter. Name
        /// gives the getter the wire name GetDatabaseIdForOptimizer instead of one derived from the
        /// accessor.
        /// </summary>
        string DatabaseId { [OperationContract(Name="GetDatabaseIdForOptimizer")][FaultContract(typeof(SiplaceProOptimizerFault))] get; }

        string ProductVersion { [OperationContract(Name="GetProductVersionForOptimizer")][FaultContract(typeof(SiplaceProOptimizerFault))] get; }
    }
}
