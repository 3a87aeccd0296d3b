/*
 * Declares the WCF service contract for starting clustering jobs on the optimizer service; it also
 * takes in the configuration, check-alive and service-state contracts. A job is identified either
 * by a full path or by an OID, and each start also carries an endpoint address and binding as
 * strings. Later variants add a client instance id and then the bOnlyUseNewCallbacks flag. Because
 * SessionMode is Required, the binding must support sessions, and calls made through one proxy
 * share one session.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.Common.Contracts.Service;
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces
{
    /// <summary>
    /// Clustering counterpart of IOptimizer; each start has a sync form and a Begin/End pair.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Name = "IClusterOptimizer", Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IClusterOptimizer : IConfiguration, ICheckAlive, IServiceState
    {
        /// <summary>
        /// Path-based start. WCF does not allow two operations with the same name in one contract,
        /// so each variant below has its own name instead of being a C# overload. A
        /// SiplaceProOptimizerFault sent by the service reaches the client as
        /// FaultException&lt;SiplaceProOptimizerFault&gt;.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClustering(string fullpath, string strEndpointAddress, string strBinding);

        /// <summary>
        /// The Begin/End pair maps to the same operation as the synchronous StartClustering; End*
        /// carries no attribute of its own.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClustering(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);
        /// <summary>
        /// Must be called with the IAsyncResult from BeginStartClustering to finish the call and
        /// raise any fault.
        /// </summary>
        void EndStartClustering(IAsyncResult result);

        /// <summary>
        /// This int OID form stays for existing callers, and compiling against it raises an
        /// obsolete warning. An OID above int.MaxValue can only be sent through
        /// StartClustering2_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StartClustering2(int nOID, string strEndpointAddress, string strBinding);

        /// <summary>
        /// The _Long suffix keeps the operation name unique. The parameters are the same as
        /// StartClustering2 except for the 64-bit OID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClustering2_Long(long nOID, string strEndpointAddress, string strBinding);

        /// <summary>
        /// With AsyncPattern set, WCF drops the Begin prefix to find the operation name, so this
        /// pair maps to StartClustering2.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IAsyncResult BeginStartClustering2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);

        /// <summary>
        /// Maps to StartClustering2_Long by the same Begin-prefix rule.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClustering2_Long(long nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);

        /// <summary>
        /// Two End methods follow, one for each Begin overload: int and long.
        /// </summary>
        void EndStartClustering2(IAsyncResult result);
        /// <summary>
        /// WCF finds End methods by a name that matches their Begin method, so they need no
        /// OperationContract. Renaming only one half of a pair breaks that match.
        /// </summary>
        void EndStartClustering2_Long(IAsyncResult result);

        /// <summary>
        /// The same as StartClustering, plus strClientInstanceId, which is passed to the service as
        /// given.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClusteringWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId);

        /// <summary>
        /// Maps to StartClusteringWithClientId. The parameters before callback and state must match
        /// the synchronous form in order and type.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClusteringWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);
        /// <summary>
        /// Call this only with the IAsyncResult returned by BeginStartClusteringWithClientId.
        /// </summary>
        void EndStartClusteringWithClientId(IAsyncResult result);

        /// <summary>
        /// The int OID form of the client-id variant, marked obsolete like StartClustering2.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StartClustering2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);

        /// <summary>
        /// Use this one for OIDs of any size; the int form above is obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClustering2WithClientId_Long(long nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);

        /// <summary>
        /// Maps to StartClustering2WithClientId.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IAsyncResult BeginStartClustering2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);

        /// <summary>
        /// Maps to StartClustering2WithClientId_Long.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClustering2WithClientId_Long(long nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);
        /// <summary>
        /// Both pair with the Begin overloads above, int and long.
        /// </summary>
        void EndStartClustering2WithClientId(IAsyncResult result);
        void EndStartClustering2WithClientId_Long(IAsyncResult result);

        /// <summary>
        /// bOnlyUseNewCallbacks chooses between the older and newer notify callbacks, as in
        /// StartExt.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClusteringWithClientId2(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);

        /// <summary>
        /// Maps to StartClusteringWithClientId2. The flag sits before callback and state, in the
        /// same place as in the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClusteringWithClientId2(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);
        void EndStartClusteringWithClientId2(IAsyncResult result);

        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StartClustering2WithClientId2(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);

        /// <summary>
        /// The full combination: a long OID, a client instance id and the callback choice.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProOptimizerFault))]
        void StartClustering2WithClientId2_Long(long nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);

        /// <summary>
        /// Maps to the obsolete StartClustering2WithClientId2.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IAsyncResult BeginStartClustering2WithClientId2(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);

        /// <summary>
        /// Long-OID async form; end it with EndStartClustering2WithClientId2_Long.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartClustering2WithClientId2_Long(long nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);
        /// <summary>
        /// Pair each End call with its own Begin overload.
        /// </summary>
        void EndStartClustering2WithClientId2(IAsyncResult result);
        void EndStartClustering2WithClientId2_Long(IAsyncResult result);

        /// <summary>
        /// Explicit name keeps it from colliding with GetDatabaseIdForOptimizer.
        /// </summary>
        string DatabaseId { [OperationContract(Name = "GetDatabaseIdForClusterOptimizer")][FaultContract(typeof(SiplaceProOptimizerFault))]get; }

        /// <summary>
        /// A getter marked OperationContract would otherwise be named get_ProductVersion, so the
        /// explicit name keeps it apart from the optimizer contract's own version operation.
        /// </summary>
        string ProductVersion { [OperationContract(Name = "GetProductVersionForClusterOptimizer")][FaultContract(typeof(SiplaceProOptimizerFault))]get; }
    }
}
