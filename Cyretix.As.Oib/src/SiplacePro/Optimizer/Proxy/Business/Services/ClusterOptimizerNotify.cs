/*
 * Receives cluster optimizer callback messages and forwards each one to the ClusterOptimizer
 * object it belongs to. Every handler follows the same path: it logs the incoming arguments, then
 * looks up the ClusterOptimizer registered under args.ClientInstanceId in
 * OptimizerInstanceManager, then calls the matching Fire method on it. The only shared state is
 * that registry. Exceptions thrown by the lookup or by a Fire call are caught and logged as
 * errors, so they never reach the caller of the callback.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{
    using Architecture.Objects;
    using Business.Objects;
    using Common.Proxy.Logging;
    using Contracts.Service;
    using Contracts.Data.Events;
    using System.ServiceModel;

    /// <summary>
    /// One shared instance serves all callbacks, so routing happens per message by ClientInstanceId
    /// and not per session.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class ClusterOptimizerNotify : IClusterOptimizerNotifyArgs
    {
        /// <summary>
        /// Delivers the final completion result. This is the only handler that uses an explicit
        /// null check; the others use the null-conditional operator, which has the same effect.
        /// </summary>
        public void ClusterOptimizationComplete3(ClusterOptCompleteArgs args)
        {
            // The log call sits outside the try, so a null args throws back to the caller instead
            // of being logged.
            Logger.DoLog("ClusterOptimizationComplete3({0}, {1})", args.Success, args.ClientInstanceId);
            try
            {
                // An unknown or already released client instance yields null, and the callback is
                // then dropped without notice.
                ClusterOptimizer cluserOpt = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);

                // normally, we fire the event allways
                if (null != cluserOpt)
                {
                    cluserOpt.FireClusterOptimizationCompleteEvent(args);
                }
            }
            catch (System.Exception e)
            {
                // The error is only logged and then swallowed, so the sender sees a normal return
                // even when routing failed.
                Logger.DoLog("IClusterOptimizerNotify:ClusterOptimizationComplete3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Progress messages can arrive many times per run, and each one adds an info log line
        /// before it is routed.
        /// </summary>
        public void ClusterProgress3(ClusterOptProgressArgs args)
        {
            // As in every handler here, args is read before the try, so a null args is not caught
            // by the handler below.
            Logger.DoLog("ClusterProgress3({0}, {1}, {2})", args.RunTime, args.Percent, args.ClientInstanceId);
            try
            {
                ClusterOptimizer cluserOpt = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                cluserOpt?.FireClusterProgressEvent(args);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:ClusterProgress3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        /// <summary>
        /// A state message carries a StateCode plus the free-text Stringparam, and both are logged
        /// before routing.
        /// </summary>
        public void ClusterState3(ClusterOptStateArgs args)
        {
            Logger.DoLog("ClusterState3({0}, {1}, {2})", args.StateCode, args.Stringparam, args.ClientInstanceId);
            try
            {
                ClusterOptimizer cluserOpt = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                cluserOpt?.FireClusterStateEvent(args);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:ClusterState3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        /// <summary>
        /// The error, warning and info counts and the WriteOK flag travel together in one message
        /// and are logged on a single line.
        /// </summary>
        public void ResultErrorClusterCount3(ClusterOptResultErrorCountArgs args)
        {
            Logger.DoLog("ResultErrorClusterCount3({0}, {1}, {2}, {3}, {4}, {5})",
                          args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount, args.WriteOK, args.ClientInstanceId);
            try
            {
                ClusterOptimizer cluserOpt = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                cluserOpt?.FireResultClusterErrorCountEvent(args);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:ResultErrorClusterCount3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        public void ResultSolutionCharacteristics3(ClusterOptResultArgs args)
        {
            // The whole XmlCharacteristics text is formatted into this log line, so a large
            // characteristics document makes an equally large log entry.
            Logger.DoLog("ResultSolutionCharacteristics3({0}, {1})", args.XmlCharacteristics, args.ClientInstanceId);
            try
            {
                ClusterOptimizer cluserOpt = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                cluserOpt?.FireResultSolutionCharacteristicsEvent(args);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:ResultSolutionCharacteristics3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        /// <summary>
        /// The ClusterOptimizer must still be registered when this message arrives; if it has
        /// already been released, the lookup returns null and the termination event is not raised.
        /// </summary>
        public void SessionTerminated3(ClusterOptSessionTerminatedArgs args)
        {
            Logger.DoLog("SessionTerminated3({0})", args.ClientInstanceId);

            try
            {
                ClusterOptimizer cluserOpt = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                cluserOpt?.FireSessionTerminatedEvent(args);

            }
            catch (System.Exception e)
            {
                // This log text names ClusterOptimizationComplete3 although the failure came from
                // SessionTerminated3. Do not rely on it when searching logs.
                Logger.DoLog("IClusterOptimizerNotify:ClusterOptimizationComplete3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
    }
}
