/*
 * Receives cluster-optimizer callbacks over WCF and hands each one to the client-side optimizer
 * instance it belongs to. Every operation follows the same path: log the incoming arguments,
 * resolve args.ClientInstanceId through OptimizerInstanceManager.GetClusterOptimizerInstance, then
 * call the matching Fire...Event method on that instance. The only shared state is the registry
 * behind OptimizerInstanceManager, so an instance must be registered there before its callbacks
 * arrive. Callbacks for unknown ids are dropped, and exceptions raised inside the try are logged
 * at Error level rather than sent back to the caller.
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
    /// With InstanceContextMode.Single, one object serves every callback for every client, so
    /// routing depends on ClientInstanceId alone; the class keeps no per-client fields.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class ClusterOptimizerNotify : IClusterOptimizerNotifyArgs
    {

        #region Implementation of IClusterOptimizerNotify

        /// <summary>
        /// Carries the final success flag of a cluster run to the owning instance.
        /// </summary>
        public void ClusterOptimizationComplete3(ClusterOptCompleteArgs args)
        {
            Logger.DoLog("ClusterOptimizationComplete3({0}, {1})", args.Success, args.ClientInstanceId);
            try
            {
                // Looks only in the cluster registry, so an id registered as a plain optimizer
                // instance is not found here and yields null.
                OptimizerInstance inst = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                // A null result means no cluster instance is registered under this id; the
                // notification is then discarded with nothing logged beyond the entry line.
                if (inst != null)
                {
                    inst.FireClusterOptimizationCompleteEvent(args);
                }
            }
            catch (Exception e)
            {
                // Swallowing the exception lets the callback return normally, so a failure in an
                // event handler does not turn into a fault for the calling service.
                Logger.DoLog("IClusterOptimizerNotify:ClusterOptimizationComplete3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 

        /// <summary>
        /// Forwards run time and percent-complete updates, which can arrive many times during one
        /// run.
        /// </summary>
        public void ClusterProgress3(ClusterOptProgressArgs args)
        {
            Logger.DoLog("ClusterProgress3({0}, {1}, {2})", args.RunTime, args.Percent, args.ClientInstanceId);

            try
            {
                OptimizerInstance inst = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    inst.FireClusterProgressEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:ClusterProgress3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 

        /// <summary>
        /// Relays a state code plus its string parameter unchanged; this method does not interpret
        /// the code.
        /// </summary>
        public void ClusterState3(ClusterOptStateArgs args)
        {
            Logger.DoLog("ClusterState3({0}, {1}, {2})", args.StateCode, args.Stringparam, args.ClientInstanceId); 
            try
            {
                OptimizerInstance inst = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    inst.FireClusterStateEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:ClusterState3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 

        /// <summary>
        /// Passes on error, warning and info counts together with the WriteOK flag.
        /// </summary>
        public void ResultErrorClusterCount3(ClusterOptResultErrorCountArgs args)
        {
            Logger.DoLog("ResultErrorClusterCount3({0}, {1}, {2}, {3}, {4}, {5})", args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount, args.WriteOK, args.ClientInstanceId);

            try
            {
                OptimizerInstance inst = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    inst.FireResultClusterErrorCountEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:ResultErrorClusterCount3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 

        /// <summary>
        /// The solution characteristics arrive as XML and are forwarded as-is, without parsing.
        /// </summary>
        public void ResultSolutionCharacteristics3(ClusterOptResultArgs args)
        {
            Logger.DoLog("ResultSolutionCharacteristics3({0}, {1})", args.XmlCharacteristics, args.ClientInstanceId);

            try
            {
                OptimizerInstance inst = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    inst.FireResultSolutionCharacteristicsEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:ResultSolutionCharacteristics3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 

        /// <summary>
        /// Raises the termination event only; this method does not remove the instance from
        /// OptimizerInstanceManager.
        /// </summary>
        public void SessionTerminated3(ClusterOptSessionTerminatedArgs args)
        {
            Logger.DoLog("SessionTerminated3({0})", args.ClientInstanceId);
            try
            {
                OptimizerInstance inst = OptimizerInstanceManager.GetClusterOptimizerInstance(args.ClientInstanceId);
                if (inst != null)
                {
                    inst.FireSessionTerminatedEvent(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IClusterOptimizerNotify:SessionTerminated3(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
 
        #endregion
    }
}
