/*
 * Session-bound clustering service contract that also inherits the configuration, service-state
 * and alive-check contracts. Each start variant comes as a synchronous operation plus a Begin/End
 * pair using the async pattern. The input is named either by a full path string or by an integer
 * id, nOID, and every variant also passes an endpoint address and a binding as strings. Later
 * variants add a client instance id, then a bOnlyUseNewCallbacks flag.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces
{
    using Cyretix.As.Oib.Common.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults;
    using System.ServiceModel;
    using System;

    /// <summary>
    /// Name fixes the contract name on the wire. SessionMode.Required means any binding used must
    /// support sessions, so all calls through one proxy share one session.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service",
        Name = "IClusterOptimizer")]
    public interface IClusterOptimizer : IConfiguration, IServiceState, ICheckAlive
    {
        #region Operations

        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClustering(string fullpath, string strEndpointAddress, string strBinding);

        /// <summary>
        /// AsyncPattern marks this Begin method and its End partner as the asynchronous form of one
        /// operation. WCF pairs them by name, which is why the End method carries no attribute of
        /// its own.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClustering(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);

        /// <summary>
        /// Call this with the IAsyncResult returned by the Begin call to complete the operation; a
        /// fault raised by the service surfaces here.
        /// </summary>
        void EndStartClustering(IAsyncResult result);

        /// <summary>
        /// Same start as StartClustering, but the input is named by an integer id instead of a
        /// path.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClustering2(int nOID, string strEndpointAddress, string strBinding);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClustering2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);

        void EndStartClustering2(IAsyncResult result);


        /// <summary>
        /// Path-based start that adds a client instance id string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClusteringWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClusteringWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);

        void EndStartClusteringWithClientId(IAsyncResult result);

        /// <summary>
        /// Id-based start that adds a client instance id string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClustering2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClustering2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);

        void EndStartClustering2WithClientId(IAsyncResult result);



        /// <summary>
        /// Extends the path-based client-id start with the bOnlyUseNewCallbacks flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClusteringWithClientId2(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClusteringWithClientId2(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);

        void EndStartClusteringWithClientId2(IAsyncResult result);

        /// <summary>
        /// Extends the id-based client-id start with the bOnlyUseNewCallbacks flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClustering2WithClientId2(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClustering2WithClientId2(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);

        void EndStartClustering2WithClientId2(IAsyncResult result);

        #endregion
        #region Properties

        /// <summary>
        /// The contract attributes sit on the getter, and Name exposes it as
        /// GetDatabaseIdForClusterOptimizer instead of the accessor's default method name.
        /// </summary>
        string DatabaseId
        {
            [OperationContract(Name = "GetDatabaseIdForClusterOptimizer")]
            [FaultContract(typeof(SiplaceProOptimizerFault))]
            get;
        }

        /// <summary>
        /// The getter is exposed under the explicit name GetProductVersionForClusterOptimizer.
        /// </summary>
        string ProductVersion
        {
            [OperationContract(Name = "GetProductVersionForClusterOptimizer")]
            [FaultContract(typeof(SiplaceProOptimizerFault))]
            get;
        }
        #endregion
    }
}
