/*
 * Defines the session-bound WCF service contract through which a client drives the optimizer
 * service. It covers starting a run, stopping or cancelling it, fetching optimizer messages and
 * recipe results, running integrity checks, loading and saving Spotx data, and reading service
 * state. IOptimizer inherits IServiceState, IConfiguration and ICheckAlive, so their operations
 * are part of the same contract and one channel created for IOptimizer carries them all. Many
 * operations come in up to three forms, keyed by a path or name string, an obsolete Int32 OID or
 * an Int64 OID. The start operations also have Begin/End pairs that reach the same operation
 * asynchronously. Nearly every operation declares SiplaceProOptimizerFault as its typed fault.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Reflection.Emit;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces
{
    /// <summary>
    /// SessionMode.Required means the binding used for this contract must support sessions, or WCF
    /// fails when the channel is opened. Calls made on one channel instance then share one session.
    /// Being internal, the contract is only usable from inside this assembly.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Name="IOptimizer", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    internal interface IOptimizer : Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service.IConfiguration, IServiceState, Cyretix.As.Oib.Common.Contracts.Service.ICheckAlive
    {
        /// <summary>
        /// Synchronous start keyed by a path string. The call blocks until the reply arrives, and a
        /// service-side SiplaceProOptimizerFault surfaces as
        /// FaultException&lt;SiplaceProOptimizerFault&gt;.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        void Start(string fullpath, string strEndpointAddress, string strBinding);
        
        /// <summary>
        /// With AsyncPattern=true, WCF pairs this method with EndStart and names the operation by
        /// dropping the Begin prefix. BeginStart and Start therefore map to the same Start
        /// operation on the wire, and the caller may use either form.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        IAsyncResult BeginStart(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);
        
        /// <summary>
        /// Carries no attribute because WCF finds it by name as the second half of BeginStart. It
        /// must receive the IAsyncResult that BeginStart returned, and a fault from the operation
        /// is thrown here rather than from BeginStart.
        /// </summary>
        void EndStart(IAsyncResult result);
        
        /// <summary>
        /// Obsolete form keyed by an Int32 OID, which cannot hold values above 2,147,483,647;
        /// Start2_Long below takes an Int64. Any use produces a compiler warning with the
        /// attribute's message.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Start2(int nOID, string strEndpointAddress, string strBinding);
        
        /// <summary>
        /// This is a separate operation from Start2 because WCF takes the operation name from the
        /// method name, here Start2_Long.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        void Start2_Long(long nOID, string strEndpointAddress, string strBinding);
        
        /// <summary>
        /// Begin half of Start2, matched with EndStart2 by name.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IAsyncResult BeginStart2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);
        
        /// <summary>
        /// Pairs with EndStart2_Long, not EndStart2; the IAsyncResult must go to the End method
        /// with the same suffix as the Begin that produced it.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        IAsyncResult BeginStart2_Long(long nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state);
        
        void EndStart2(IAsyncResult result);
        
        void EndStart2_Long(IAsyncResult result);
        
        /// <summary>
        /// Stop and Cancel carry no arguments, so the service can only tell what to act on from the
        /// call's session or its own state.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        void Stop();
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        void Cancel();
        
        /// <summary>
        /// Looks up messages by object name plus an ObjectType; the 2 and 2_Long variants below do
        /// the same by OID.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> GetOptimizerMessages(string ObjectName, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> GetOptimizerMessages2(int nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> GetOptimizerMessages2_Long(long nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        /// <summary>
        /// The List and Array variants of GetOptimizerMessages carry no OperationContract, so WCF
        /// exposes no operation for them. A class implementing this interface still has to supply
        /// them.
        /// </summary>
        IList GetOptimizerMessagesList(string ObjectName, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IList GetOptimizerMessagesList2(int nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        IList GetOptimizerMessagesList2_Long(long nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage[] GetOptimizerMessagesArray(string ObjectName, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage[] GetOptimizerMessagesArray2(int nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage[] GetOptimizerMessagesArray2_Long(long nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType objectType);
        
        /// <summary>
        /// Returns the optimizer's results for a named recipe as one RecipeDataRecipe object; the
        /// variants below select the recipe by OID.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataRecipe GetOptimizerResultsForRecipe(string ObjectName);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataRecipe GetOptimizerResultsForRecipe2(int nOID);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataRecipe GetOptimizerResultsForRecipe2_Long(long nOID);
        
        /// <summary>
        /// The out parameters travel back in the reply together with the return value. One round
        /// trip therefore yields the IntegrityCheckResult, the message list and the error, warning
        /// and info counts; nothing is sent to the service through them.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.IntegrityCheckResult CheckIntegrity(string recipeName, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.IntegrityCheckMode integrityCheckMode, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ICPlacePosReparMode repartMode, out System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount);
        
        /// <summary>
        /// Same integrity check with the recipe chosen by an Int32 OID; CheckIntegrity2_Long below
        /// takes an Int64.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.IntegrityCheckResult CheckIntegrity2(int recipeOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.IntegrityCheckMode integrityCheckMode, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ICPlacePosReparMode repartMode, out System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.IntegrityCheckResult CheckIntegrity2_Long(long recipeOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.IntegrityCheckMode integrityCheckMode, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ICPlacePosReparMode repartMode, out System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount);
        
        /// <summary>
        /// Like Start with an additional strClientInstanceId string; the same Begin/End pairing
        /// applies to BeginStartWithClientId and EndStartWithClientId.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        void StartWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId);
        
        [OperationContractAttribute(AsyncPattern=true)]
        IAsyncResult BeginStartWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);
        
        void EndStartWithClientId(IAsyncResult result);
        
        /// <summary>
        /// Int32-OID form of StartWithClientId, obsolete in favour of Start2WithClientId_Long.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Start2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        void Start2WithClientId_Long(long nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);
        
        [OperationContractAttribute(AsyncPattern=true)]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IAsyncResult BeginStart2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);
        
        /// <summary>
        /// Begin half of Start2WithClientId_Long, completed only by EndStart2WithClientId_Long.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        IAsyncResult BeginStart2WithClientId_Long(long nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, AsyncCallback callback, object state);
        
        void EndStart2WithClientId(IAsyncResult result);
        
        void EndStart2WithClientId_Long(IAsyncResult result);
        
        string DatabaseId
        {
            // An OperationContract on a property getter makes every read of DatabaseId a remote
            // call. The explicit Name replaces the default operation name get_DatabaseId with
            // GetDatabaseIdForOptimizer.
            [OperationContractAttribute(Name="GetDatabaseIdForOptimizer")]
            [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
            get;
        }
        
        /// <summary>
        /// StartExt extends the client-id start with an OptimizerRuntimeParameter and the
        /// bOnlyUseNewCallbacks flag. It comes in path, Int32-OID and Int64-OID forms, each with a
        /// Begin/End pair.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        void StartExt(string fullpath, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
        
        [OperationContractAttribute(AsyncPattern=true)]
        IAsyncResult BeginStartExt(string fullpath, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);
        
        void EndStartExt(IAsyncResult result);
        
        /// <summary>
        /// Obsolete Int32-OID form; StartExt2_Long below takes an Int64.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StartExt2(int nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        void StartExt2_Long(long nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
        
        [OperationContractAttribute(AsyncPattern=true)]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IAsyncResult BeginStartExt2(int nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);
        
        /// <summary>
        /// Begin half of StartExt2_Long, completed only by EndStartExt2_Long.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        IAsyncResult BeginStartExt2_Long(long nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks, AsyncCallback callback, object state);
        
        void EndStartExt2(IAsyncResult result);
        
        void EndStartExt2_Long(IAsyncResult result);
        
        string ProductVersion
        {
            // As with DatabaseId, the explicit Name fixes the wire operation as
            // GetProductVersionForOptimizer. WCF requires operation names to be unique within a
            // contract, including those inherited from base contracts.
            [OperationContractAttribute(Name="GetProductVersionForOptimizer")]
            [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
            get;
        }
        
        /// <summary>
        /// LoadSpotx and SaveSpotx each take one request object, return one result object and
        /// declare no fault contract, so SiplaceProOptimizerFault is not part of their contract.
        /// </summary>
        [OperationContractAttribute()]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.LoadSpotxResult LoadSpotx(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.LoadSpotxRequest request);
        
        [OperationContractAttribute()]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.SaveSpotxResult SaveSpotx(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.SaveSpotxRequest request);
        
        /// <summary>
        /// A fault from this call arrives as FaultException&lt;SiplaceProOptimizerFault&gt;, not as
        /// a false return value.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        bool HasAdapterLicense();
    }
    
    /// <summary>
    /// Public contract with the same namespace and session requirement as IOptimizer. Because
    /// IOptimizer inherits it, its two operations are also reachable through an IOptimizer channel.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Name="IServiceState", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IServiceState
    {
        /// <summary>
        /// Declares no fault contract, unlike GetAdapterTimeZone below.
        /// </summary>
        [OperationContractAttribute()]
        Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerServiceState GetServiceState();

        /// <summary>
        /// Returns the time zone as a plain string, so any parsing is left to the caller.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults.SiplaceProOptimizerFault))]
        string GetAdapterTimeZone();

    }
}
