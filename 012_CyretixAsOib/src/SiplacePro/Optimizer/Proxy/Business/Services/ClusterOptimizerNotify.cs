/*
 * Receives cluster optimization callbacks over WCF and forwards each one to the cluster optimizer
 * object registered under args.ClientInstanceId. Every handler first logs the incoming arguments.
 * It then looks up the target through OptimizerInstanceManager.GetClusterOptimizerInstance and
 * calls the matching Fire...Event method on it. When the lookup returns null, the callback is
 * dropped without error. Any exception raised during lookup or dispatch is logged at Error level
 * and swallowed, so it does not leave the operation.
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
    /// InstanceContextMode.Single makes WCF route every incoming call to one shared instance. The
    /// class keeps no fields, so all per-job state lives in the objects found by client instance
    /// id.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class ClusterOptimizerNotify : IClusterOptimizerNotifyArgs
    {
        public void ClusterOptimizationComplete3(ClusterOptCompleteArgs args)
        {
            // The log line runs before the try block, so the callback is recorded even when the
            // later lookup or dispatch fails.
            Logger.DoLog("ClusterOptimizationComplete3({0}, {1})", args.Success, args.ClientInstanceId);
            try
            {
                var cluster = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);

                // Because of the null-conditional call, an id with no registered cluster instance
                // is ignored instead of raising.
                cluster?.FireClusterOptimizationCompleteEvent(args);
            }
            catch (Exception ex)
            {
                // Catching here stops an exception from a lookup or an event subscriber from
                // propagating out of the service operation.
                Logger.DoLog("IClusterOptimizerNotify:ClusterOptimizationComplete3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void ClusterProgress3(ClusterOptProgressArgs args)
        {
            Logger.DoLog("ClusterProgress3({0}, {1}, {2})", args.RunTime, args.Percent, args.ClientInstanceId);
            try
            {
                var cluster = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                // Progress reports follow the same lookup-and-fire pattern. The whole args object
                // is passed on, so subscribers also get fields beyond the logged RunTime and
                // Percent.
                cluster?.FireClusterProgressEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizerNotify:ClusterProgress3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void ClusterState3(ClusterOptStateArgs args)
        {
            Logger.DoLog("ClusterState3({0}, {1}, {2})", args.StateCode, args.Stringparam, args.ClientInstanceId);
            try
            {
                var cluster = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);

                cluster?.FireClusterStateEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizerNotify:ClusterState3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void ResultErrorClusterCount3(ClusterOptResultErrorCountArgs args)
        {
            Logger.DoLog("ResultErrorClusterCount3({0}, {1}, {2}, {3}, {4}, {5})", args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount, args.WriteOK, args.ClientInstanceId);
            try
            {
                var cluster = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);

                // The error, warning and info counts and the WriteOK flag reach subscribers only
                // through args; nothing is checked or summed here.
                cluster?.FireResultClusterErrorCountEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizerNotify:ResultErrorClusterCount3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void ResultSolutionCharacteristics3(ClusterOptResultArgs args)
        {
            Logger.DoLog("ResultSolutionCharacteristics3({0}, {1})", args.XmlCharacteristics, args.ClientInstanceId);
            try
            {
                var cluster = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);

                cluster?.FireResultSolutionCharacteristicsEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizerNotify:ResultSolutionCharacteristics3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void SessionTerminated3(ClusterOptSessionTerminatedArgs args)
        {
            Logger.DoLog("SessionTerminated3({0})", args.ClientInstanceId);
            try
            {
                var cluster = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);

                // This handler only raises the terminated event; it does not unregister the
                // cluster instance from the manager itself.
                cluster?.FireSessionTerminatedEvent(args);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizerNotify:SessionTerminated3(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }
    }
}
