using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{
    /// <summary>
    /// This service is hosted by the optimizer within production controller and is called back
    /// when somebody is registered to one of its callback events.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class OptimizerNotify : IOptimizerNotifyArgs
    {
        #region IOptimizerNotify Members
        /// <summary>
        /// This callback event is fired to announce the completion of the optimization and calculation run
        /// in both cases: successful or with error. Client application uses this sync as the end 
        /// of calculation and can continue with its own processing.
        /// </summary>
        /// <param name="args"></param>
        public void OptimizationComplete3(OptCompleteArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(OptimizationComplete3)))
            {
                Logger.DoLog(
                    "OptimizationComplete3({0}, {1})",
                    args.Complete, args.ClientInstanceId);

                // Errors from client handlers are logged and not rethrown, which keeps the
                // callback reply successful.
                try
                {
                    // A null instance, meaning no registered or already-released client, skips the
                    // event quietly.
                    OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId)?
                        .FireOptimizationCompleteEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizerNotify:OptimizationComplete3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }

        /// <summary>
        /// This callback event is fired regularly during optimization and calculation to deliver 
        /// information about the runtime and progress. Contained parameters are the same as 
        /// the synchronous methods GetCurrentProgress().
        /// </summary>
        /// <param name="args"></param>
        public void OptimizationProgress3(OptProgressArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(OptimizationProgress3)))
            {
                Logger.DoLog(
                    "OptimizationProgress3({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                    args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime,
                    args.AverageUtilization, args.PlacementRate, args.ClientInstanceId);

                try
                {
                    OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId)?
                        .FireProgressEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizerNotify:OptimizationProgress3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }

        /// <summary>
        /// This callback event is fired after optimization and calculation to deliver information 
        /// about the result of the optimized plan. After this event the client application can show 
        /// the result to the user. The result base information are the same the synchronous methods 
        /// GetRunTime, GetAverageUtilization. The messages of the optimized are only available via 
        /// synchronous methods GetLog or GetOptimizerMessages.
        /// </summary>
        /// <param name="args"></param>
        public void OptimizationResult3(OptResultArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(OptimizationResult3)))
            {
                // OptimizerMessages.Count is read outside the try, so a null message list throws
                // before dispatch and the result event is lost.
                Logger.DoLog(
                    "OptimizationResult3({0}, {1}, {2}, {3}, {4}, {5},{6}, {7}, {8}, {9}, {10})",
                    args.RunTime, args.ProductionTime, args.AverageUtilization, args.PlacementRate,
                    args.ErrorCount, args.WarningCount, args.InfoCount, args.ResultComment,
                    args.OptimizationSuccessful, args.ClientInstanceId, args.OptimizerMessages.Count);

                try
                {
                    OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId)?
                        .FireResultEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizerNotify:OptimizationResult3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }

        /// <summary>
        /// Callback event for more detailed progress information during optimization and calculation run. 
        /// Parameter contains information such as stage, iteration, assembly group.
        /// </summary>
        /// <param name="args"></param>
        public void OptimizationState3(OptStateArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(OptimizationState3)))
            {
                Logger.DoLog(
                    "OptimizationState3({0}, {1}, {2}, {3})",
                    args.StateCode, args.StateComment, args.IsStopPossible, args.ClientInstanceId);

                try
                {
                    // This is the same lookup-and-fire pattern as the other callbacks. A missing
                    // instance means the event is not delivered.
                    OptimizerInstanceManager.GetOptimizerInstance(args.ClientInstanceId)?
                        .FireStateEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizerNotify:OptimizationState3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }
        #endregion
    }
}
