/*
 * Internal, session-bound optimizer service contract that also inherits the configuration,
 * service-state and alive-check operations. Runs start by path or by integer id, either
 * synchronously or through Begin/End async pairs. Later variants add a client instance id, runtime
 * parameters and a new-callbacks flag. Stop and Cancel take no arguments. The contract also
 * returns optimizer messages, recipe results and integrity checks, loads and saves Spotx data, and
 * reports the license and the product version.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces
{
	using System;
	using System.Collections;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
	using System.Collections.Generic;

    /// <summary>
    /// SessionMode.Required means the binding must support sessions, so every call through one
    /// proxy travels over the same session.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service",
        Name = "IOptimizer")]
	internal interface IOptimizer : IConfiguration, IServiceState, ICheckAlive
    {
		#region Operations

        /// <summary>
        /// Synchronous start by full path. The Begin/End pair below is the async form of the same
        /// operation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void Start(string fullpath, string strEndpointAddress, string strBinding);

        /// <summary>
        /// WCF treats this Begin method and EndStart as one operation, so EndStart has no
        /// OperationContract.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStart(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);

        /// <summary>
        /// Pass the IAsyncResult from BeginStart; this completes the call and surfaces any fault
        /// the service raised.
        /// </summary>
        void EndStart(IAsyncResult result);

        /// <summary>
        /// Same as Start, but the input is named by an integer id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void Start2(int nOID, string strEndpointAddress, string strBinding);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStart2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);

        void EndStart2(IAsyncResult result);

        /// <summary>
        /// Stop and Cancel take no arguments, and each can raise the typed optimizer fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void Stop();

        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void Cancel();

        /// <summary>
        /// Returns messages as a generic List. The IList and array forms below take the same lookup
        /// parameters.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        List<OptimizerMessage> GetOptimizerMessages(string ObjectName, ObjectType objectType);

        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        List<OptimizerMessage> GetOptimizerMessages2(int nOID, ObjectType objectType);

		/// <summary>
		/// This method has no OperationContract, so the service contract does not expose it, yet
		/// any implementing class must still provide it.
		/// </summary>
		IList GetOptimizerMessagesList(string ObjectName, ObjectType objectType);
		IList GetOptimizerMessagesList2(int nOID, ObjectType objectType);

		/// <summary>
		/// The array forms are not service operations either.
		/// </summary>
		OptimizerMessage[] GetOptimizerMessagesArray(string ObjectName, ObjectType objectType);
		OptimizerMessage[] GetOptimizerMessagesArray2(int nOID, ObjectType objectType);

        /// <summary>
        /// Reads the optimizer results for a recipe named by object name; the 2 form takes an
        /// integer id instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        RecipeDataRecipe GetOptimizerResultsForRecipe(string ObjectName);

        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        RecipeDataRecipe GetOptimizerResultsForRecipe2(int nOID);

        /// <summary>
        /// Besides the IntegrityCheckResult, the call returns the message list and separate error,
        /// warning and info counts through out parameters. WCF carries these back in the reply
        /// message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        IntegrityCheckResult CheckIntegrity(string recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount);

        /// <summary>
        /// Same integrity check, with the recipe named by id instead of by name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        IntegrityCheckResult CheckIntegrity2(int recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount);


        /// <summary>
        /// Path-based start that adds a client instance id string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);

        void EndStartWithClientId(IAsyncResult result);

        /// <summary>
        /// Id-based start that adds a client instance id string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void Start2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStart2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);

        void EndStart2WithClientId(IAsyncResult result);

		#endregion
		#region Contract Adapter Properties

		/// <summary>
		/// The getter is exposed as GetDatabaseIdForOptimizer, which differs from the name used by
		/// the cluster contract's getter.
		/// </summary>
		string DatabaseId
		{
			[OperationContract(Name = "GetDatabaseIdForOptimizer")]
			[FaultContract(typeof(SiplaceProOptimizerFault))]
			get;
		}

		#endregion
		#region Operations

        /// <summary>
        /// Extended start that takes an OptimizerRuntimeParameter object as well as the client id
        /// and the bOnlyUseNewCallbacks flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartExt(string fullpath,
            OptimizerRuntimeParameter runtimeParam,
            string strEndpointAddress,
            string strBinding,
            string strClientInstanceId,
            bool bOnlyUseNewCallbacks);

        /// <summary>
        /// Async form of StartExt; complete it with EndStartExt.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartExt(string fullpath, 
            OptimizerRuntimeParameter runtimeParam, 
            string strEndpointAddress, 
            string strBinding, 
            string strClientInstanceId,
            bool bOnlyUseNewCallbacks,
            AsyncCallback callback, object state);

        void EndStartExt(IAsyncResult result);

        /// <summary>
        /// Same as StartExt, but the input is named by an integer id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartExt2(int nOID, 
            OptimizerRuntimeParameter runtimeParam,
            string strEndpointAddress, 
            string strBinding, 
            string strClientInstanceId,
            bool bOnlyUseNewCallbacks);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartExt2(int nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);

        void EndStartExt2(IAsyncResult result);

        #endregion
        #region Properties

        /// <summary>
        /// The getter is exposed under the explicit name GetProductVersionForOptimizer.
        /// </summary>
        string ProductVersion
        {
            [OperationContract(Name = "GetProductVersionForOptimizer")]
            [FaultContract(typeof(SiplaceProOptimizerFault))]
            get;
        }
        #endregion 
        #region Load / Save Spotx

        /// <summary>
        /// Spotx load and save exchange request and result objects. They declare no FaultContract,
        /// so a typed SiplaceProOptimizerFault is not part of their contract.
        /// </summary>
        [OperationContract]
        LoadSpotxResult LoadSpotx(LoadSpotxRequest request);

        [OperationContract]
        SaveSpotxResult SaveSpotx(SaveSpotxRequest request);

        #endregion 
        #region Miscellaneous

        /// <summary>
        /// Reports whether an adapter license is available; the call can raise the typed optimizer
        /// fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        bool HasAdapterLicense();

		#endregion
	}
}
