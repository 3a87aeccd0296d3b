/*
 * Receives WCF callbacks from a single (non-cluster) optimization run and passes each one to the
 * client-side OptimizerInstance that started it. Each method logs its arguments, looks up the
 * instance by ClientInstanceId with OptimizerInstanceManager.GetOptimizerInstance, and calls the
 * matching Fire...Event method. Ids that resolve to null are dropped. Exceptions inside the try
 * are logged and not passed back, so the service always sees the callback complete.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{
    /// <summary>
    /// A single shared service object handles callbacks for all clients, so ClientInstanceId is the
    /// only thing that links a call to its instance.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class OptimizerNotify : IOptimizerNotifyArgs
    {
    
        #region Implementation of IOptimizerNotifyArgs
 

        /// <summary>
        /// Forwards the Complete flag that ends an optimization run.
        /// </summary>
        public void OptimizationComplete3(OptCompleteArgs args)
        {
            Logger.DoLog("OptimizationComplete3({0}, {1})", args.Complete, args.ClientInstanceId);
            try
            {
                // Uses the plain-optimizer registry, not the cluster one, so ids from cluster runs
                // do not match here.
                OptimizerInstance inst = OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    inst.FireOptimizationCompleteEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationComplete3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 

        /// <summary>
        /// Progress carries a progress type plus timing, utilization and placement-rate figures;
        /// all of them are forwarded unchanged.
        /// </summary>
        public void OptimizationProgress3(OptProgressArgs args)
        {
            Logger.DoLog("OptimizationProgress3({0}, {1}, {2}, {3}, {4}, {5}, {6})", 
                args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ClientInstanceId);

            try
            {
                OptimizerInstance inst = OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    inst.FireProgressEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationProgress3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 

        public void OptimizationResult3(OptResultArgs args)
        {
            // Expects args.OptimizerMessages to be set, because its Count is read to build this
            // log line.
            Logger.DoLog("OptimizationResult3({0}, {1}, {2}, {3}, {4}, {5},{6}, {7}, {8}, {9}, {10})", args.RunTime,
                    args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ErrorCount, args.WarningCount, args.InfoCount,
                    args.ResultComment, args.OptimizationSuccessful, args.ClientInstanceId, args.OptimizerMessages.Count);

            try
            {
                OptimizerInstance inst = OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    // The whole result object, including its message list, goes to the instance in
                    // one event.
                    inst.FireResultEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationResult3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 

        /// <summary>
        /// IsStopPossible travels with the state, so a listener can see whether stopping is allowed
        /// in the reported state.
        /// </summary>
        public void OptimizationState3(OptStateArgs args)
        {
            Logger.DoLog("OptimizationState3({0}, {1}, {2}, {3})", args.StateCode, args.StateComment, args.IsStopPossible, args.ClientInstanceId);

            try
            {
                OptimizerInstance inst = OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    inst.FireStateEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationState3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
        #endregion
    }
}
