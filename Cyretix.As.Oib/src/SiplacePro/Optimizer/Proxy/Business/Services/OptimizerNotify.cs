/*
 * Receives the optimizer's completion, progress, result and state notifications as a WCF service
 * and forwards each one to the optimizer instance registered under the message's ClientInstanceId.
 * Each handler first logs the arguments, then looks the instance up through
 * OptimizerInstanceManager and raises the matching event on it. A notification whose id has no
 * registered instance is logged and then dropped. Exceptions thrown while raising the event are
 * logged at error level and are not passed back to the caller.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{
    using Architecture.Objects;
    using Common.Proxy.Logging;
    using Contracts.Service;
    using Contracts.Data.Events;
    using System.ServiceModel;

    /// <summary>
    /// Single instance mode makes one object serve every incoming call, so the class keeps no
    /// per-call state.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class OptimizerNotify : IOptimizerNotifyArgs
    {
        public void OptimizationComplete3(OptCompleteArgs args)
        {
            Logger.DoLog("OptimizationComplete3({0}, {1})", args.Complete, args.ClientInstanceId);
            // The try keeps an exception from a subscriber's event handler out of the WCF reply to
            // the optimizer; the argument logging above runs outside it.
            try
            {
                // The ?. skips the event when GetOptimizerInstance returns null for the id, so the
                // notification ends after the log line.
                OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId)?.FireOptimizationCompleteEvent(args);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationComplete3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        public void OptimizationProgress3(OptProgressArgs args)
        {
            Logger.DoLog("OptimizationProgress3({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                          args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ClientInstanceId);
            try
            {
                OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId)?.FireProgressEvent(args);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationProgress3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        public void OptimizationResult3(OptResultArgs args)
        {
            // Only the count of OptimizerMessages is logged, not the messages themselves.
            Logger.DoLog("OptimizationResult3({0}, {1}, {2}, {3}, {4}, {5},{6}, {7}, {8}, {9}, {10})",
                args.RunTime,
                args.ProductionTime,
                args.AverageUtilization,
                args.PlacementRate,
                args.ErrorCount,
                args.WarningCount,
                args.InfoCount,
                args.ResultComment,
                args.OptimizationSuccessful,
                args.ClientInstanceId,
                args.OptimizerMessages.Count);
            try
            {
                OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId)?.FireResultEvent(args);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationResult3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        public void OptimizationState3(OptStateArgs args)
        {
            Logger.DoLog("OptimizationState3({0}, {1}, {2}, {3})", args.StateCode, args.StateComment, args.IsStopPossible, args.ClientInstanceId);
            try
            {
                OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId)?.FireStateEvent(args);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IOptimizerNotify:OptimizationState3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
    }
}
