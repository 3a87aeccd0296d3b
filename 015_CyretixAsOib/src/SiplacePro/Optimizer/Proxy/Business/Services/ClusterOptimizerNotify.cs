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
    internal class ClusterOptimizerNotify : IClusterOptimizerNotifyArgs
    {
        #region IClusterOptimizerNotify Members

        /// <summary>
        /// This callback event is fired to announce the completion of the optimization and calculation run.
        /// Client application uses this sync as the end of calculation and can continue with its 
        /// own processing. 
        /// </summary>
        /// <param name="args"></param>
        public void ClusterOptimizationComplete3(ClusterOptCompleteArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(ClusterOptimizationComplete3)))
            {
                Logger.DoLog(
                    "ClusterOptimizationComplete3({0}, {1})",
                    args.Success, args.ClientInstanceId);

                // Exceptions are logged and swallowed so a failing client handler is not reported
                // back to the calling optimizer service.
                try
                {
                    // An unknown or already-removed ClientInstanceId returns null, and the event
                    // is dropped silently.
                    OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId)?
                        .FireClusterOptimizationCompleteEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IClusterOptimizerNotify:ClusterOptimizationComplete3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }

        /// <summary>
        /// This callback event is fired regularly during optimization and calculation to deliver 
        /// process synchronous information about the runtime and progress. Contained parameters 
        /// are the same as the synchronous methods GetCurrentProgress().
        /// </summary>
        /// <param name="args"></param>
        public void ClusterProgress3(ClusterOptProgressArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(ClusterProgress3)))
            {
                Logger.DoLog(
                    "ClusterProgress3({0}, {1}, {2})",
                    args.RunTime, args.Percent, args.ClientInstanceId);

                try
                {
                    // Progress arrives repeatedly during a run. An instance that is gone drops it
                    // without error.
                    OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId)?
                        .FireClusterProgressEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IClusterOptimizerNotify:ClusterProgress3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }

        /// <summary>
        /// Callback event for more detailed progress information during optimization and calculation run. 
        /// Parameter contains information such as stage, iteration, assembly group.
        /// </summary>
        /// <param name="args"></param>
        public void ClusterState3(ClusterOptStateArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(ClusterState3)))
            {
                Logger.DoLog(
                    "ClusterState3({0}, {1}, {2})",
                    args.StateCode, args.Stringparam, args.ClientInstanceId);

                try
                {
                    OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId)?
                        .FireClusterStateEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IClusterOptimizerNotify:ClusterState3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }

        /// <summary>
        /// This callback event is fired after optimization and calculation to deliver information 
        /// about the quality of the optimized plan. In contrast to the characteristics this event 
        /// contains information only about how many errors, warnings and notes occurred. The detailed 
        /// information is available via the synchronous GetLog or GetXmlLog methods
        /// </summary>
        /// <param name="args"></param>
        public void ResultErrorClusterCount3(ClusterOptResultErrorCountArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(ResultErrorClusterCount3)))
            {
                Logger.DoLog(
                    "ResultErrorClusterCount3({0}, {1}, {2}, {3}, {4}, {5})",
                    args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount, args.WriteOK, args.ClientInstanceId);

                try
                {
                    // Only counts arrive here. The detailed messages must be fetched through the
                    // synchronous log calls.
                    OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId)?
                        .FireResultClusterErrorCountEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IClusterOptimizerNotify:ResultErrorClusterCount3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }

        /// <summary>
        /// This callback event is fired after optimization and calculation to deliver information 
        /// about the quality of the optimized plan. After this event the client application can show 
        /// the result to the user. The result base information are only available after the completion
        /// of optimization and calculation with the synchronous methods GetRunTime, GetAverageUtilization.
        /// </summary>
        /// <param name="args"></param>
        public void ResultSolutionCharacteristics3(ClusterOptResultArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(ResultSolutionCharacteristics3)))
            {
                Logger.DoLog(
                    "ResultSolutionCharacteristics3({0}, {1})",
                    args.XmlCharacteristics, args.ClientInstanceId);

                try
                {
                    OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId)?
                        .FireResultSolutionCharacteristicsEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IClusterOptimizerNotify:ResultSolutionCharacteristics3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }

        /// <summary>
        /// Signals that the service ended the session for this client instance. This is forwarded
        /// the same way as the other events, and a missing instance is ignored.
        /// </summary>
        public void SessionTerminated3(ClusterOptSessionTerminatedArgs args)
        {
            using (new Log4NetRuntimeContextScope(nameof(SessionTerminated3)))
            {
                Logger.DoLog(
                    "SessionTerminated3({0})", args.ClientInstanceId);

                try
                {
                    // A handler failure here is only logged, so the service sees the termination
                    // as delivered.
                    OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId)?
                        .FireSessionTerminatedEvent(args);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IClusterOptimizerNotify:SessionTerminated3(): Got exception!",
                        Logger.LogLevel.Error, exc);
                }
            }
        }
        #endregion
    }
}
