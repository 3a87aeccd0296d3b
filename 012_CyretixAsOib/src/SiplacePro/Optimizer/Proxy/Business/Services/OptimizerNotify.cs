/*
 * Receives single-job optimizer callbacks over WCF and relays them to the optimizer object
 * registered under args.ClientInstanceId. Each of the four handlers logs its arguments, resolves
 * the job through OptimizerInstanceManager.GetOptimizerInstance and invokes the matching
 * Fire...Event method. An unknown id yields null, and the callback is then skipped. Exceptions
 * from the lookup or from event handlers are logged at Error level and not rethrown.
 */
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
using System;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{
    /// <summary>
    /// One shared service instance handles all calls. It holds no state, so routing depends only on
    /// the manager lookup by client instance id.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class OptimizerNotify : IOptimizerNotifyArgs
    {
        public void OptimizationComplete3(OptCompleteArgs args)
        {
            Logger.DoLog("OptimizationComplete3({0}, {1})", args.Complete, args.ClientInstanceId);
            try
            {
                var job = OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId);

                // Passing args through whole lets subscribers read fields that are not logged
                // here.
                job?.FireOptimizationCompleteEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationComplete3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void OptimizationProgress3(OptProgressArgs args)
        {
            Logger.DoLog("OptimizationProgress3({0}, {1}, {2}, {3}, {4}, {5}, {6})", args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ClientInstanceId);
            try
            {
                var job = OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId);
                job?.FireProgressEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationProgress3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void OptimizationResult3(OptResultArgs args)
        {
            // The last logged value is the count of optimizer messages rather than the messages
            // themselves, which keeps the log entry to one line of scalars.
            Logger.DoLog("OptimizationResult3({0}, {1}, {2}, {3}, {4}, {5},{6}, {7}, {8}, {9}, {10})",
                args.RunTime, args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ErrorCount, args.WarningCount, args.InfoCount,
                args.ResultComment, args.OptimizationSuccessful, args.ClientInstanceId, args.OptimizerMessages.Count);
            try
            {
                var job = OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId);

                job?.FireResultEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationResult3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void OptimizationState3(OptStateArgs args)
        {
            Logger.DoLog("OptimizationState3({0}, {1}, {2}, {3})", args.StateCode, args.StateComment, args.IsStopPossible, args.ClientInstanceId);
            try
            {
                var job = OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId);

                // State events are forwarded as they arrive; a repeated StateCode is not filtered
                // out here.
                job?.FireStateEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationState3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }
    }
}
