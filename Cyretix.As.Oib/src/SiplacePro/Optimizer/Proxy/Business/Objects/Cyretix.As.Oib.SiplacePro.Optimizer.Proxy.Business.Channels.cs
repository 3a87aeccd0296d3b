/*
 * Declares the delegate types for optimizer notifications: progress, state, results, completion,
 * session termination and cluster optimization, plus service start, stop, unreachable and
 * reconnect notices. Two generations sit side by side. The obsolete delegates spread their data
 * over positional parameters, while each Ext delegate takes a single args object, so fields can be
 * added to the args class without changing handler signatures. Every delegate returns void, so a
 * subscriber cannot hand a value back to the code that raises it.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.CodeDom.Compiler;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    /// <summary>
    /// [Obsolete] without a message makes each use emit a compiler warning with no guidance text;
    /// this delegate takes no parameters.
    /// </summary>
    [Obsolete]
    public delegate void BatchCompleteEvent();

    /// <summary>
    /// Each of the six cluster Ext delegates takes one args object of its own type. When moving off
    /// the obsolete cluster delegates below, handlers have to be rewritten against these args
    /// types.
    /// </summary>
    public delegate void ClusterOptCompleteEventExt	(ClusterOptCompleteArgs				args);
    public delegate void ClusterOptProgressEventExt	(ClusterOptProgressArgs			args);
    public delegate void ClusterOptResultErrorCountEventExt	(ClusterOptResultErrorCountArgs args);
    public delegate void ClusterOptResultEventExt	(ClusterOptResultArgs				args);
    public delegate void ClusterOptSessionTerminatedEventExt	(ClusterOptSessionTerminatedArgs	args);
    public delegate void ClusterOptStateEventExt	(ClusterOptStateArgs				args);

    /// <summary>
    /// Carries completion as an int, not a bool.
    /// </summary>
    [Obsolete]
    public delegate void ClusterOptimizationCompleteEvent	(int	lsuccess);

    /// <summary>
    /// Run time arrives as a double and progress as a 32-bit percent.
    /// </summary>
    [Obsolete]
    public delegate void ClusterProgressEvent	(double	dRunTime,
                                                Int32	lPercent);


    /// <summary>
    /// Passes the cluster state as a ClusterOptState value plus a free string;
    /// ClusterOptStateEventExt above replaces both with one args object.
    /// </summary>
    [Obsolete]
    public delegate void	ClusterStateEvent(Contracts.Data.ClusterOptState	stateCode,
                                              String	stringparam);


    /// <summary>
    /// Completion carries only a bool; OptimizationCompleteEventExt below carries an
    /// OptCompleteArgs object instead.
    /// </summary>
    [Obsolete]
    public delegate void OptimizationCompleteEvent	(bool	bWrite);

    public delegate void OptimizationCompleteEventExt(OptCompleteArgs			args);

    /// <summary>
    /// OptimizerStartedEvent and OptimizerStoppedEvent have identical parameter lists, so one
    /// method can be subscribed to both. Neither is obsolete, although both use positional
    /// parameters. The DateTime type does not enforce the UTC kind that the parameter name
    /// suggests.
    /// </summary>
    public delegate void OptimizerStartedEvent(String	strServiceComputer,
                                               String	strClientEndpoint,
                                               String	strJobName,
                                               bool	bClusterJob,
                                               DateTime	utcDate);

    public delegate void OptimizerStoppedEvent(String	strServiceComputer,
                                               String	strClientEndpoint,
                                               String	strJobName,
                                               bool	bClusterJob,
                                               DateTime	utcDate);

    /// <summary>
    /// Progress Delegate
    ///
    /// </summary>
    [Obsolete]
    public delegate void ProgressEvent	(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptProgressType			progressType,
                                            double							dRunTime,
                                            Int32							nPercent,
                                            double							dProductionTime,
                                            double							dAverageUtilization,
                                            Int32							lPlacementRate
                                            );

    /// <summary>
    /// Replaces ProgressEvent's six positional values with one OptProgressArgs object.
    /// </summary>
    public delegate void ProgressEventExt(OptProgressArgs					args);

    /// <summary>
    /// The error, warning and info counts are plain ints and bWriteOK a bool; no args object
    /// bundles them here.
    /// </summary>
    [Obsolete]
    public delegate void ResultClusterErrorCountEvent(double	dRunTime,
                                                      int	lErrorCount,
                                                      int	lWarningCount,
                                                      int	lInfoCount,
                                                      bool	bWriteOK
                                                      );


    /// <summary>
    /// A delegate of this type all clients can be registered at the optimization service object and get notified
    /// when an optimization result is available.
    /// </summary>
    [Obsolete]
    public delegate void ResultEvent(double	dRunTime,
                                     double	dProductionTime,
                                     double	dAverageUtilization,
                                     Int32	lPlacementRate,
                                     Int32	nErrorCount,
                                     Int32	nWarningCount,
                                     Int32	nInfoCount,
                                     String	strResultComment,
                                     bool	bOptimizationSuccessful
                                     );
    /// <summary>
    /// Ext form of ResultEvent: the nine positional values of the obsolete delegate become one
    /// OptResultArgs.
    /// </summary>
    public delegate void ResultEventExt(OptResultArgs						args);

    /// <summary>
    /// The event contains a XML string describing the characteristics of the solution.
    /// </summary>
    [Obsolete]
    public delegate void ResultSolutionCharacteristicsEvent(String xmlCharacteristics);

    /// <summary>
    /// ServiceReconnectEvent and ServiceUnreachableEvent share the same two string parameters, an
    /// endpoint and a comment, and neither is obsolete.
    /// </summary>
    public delegate void ServiceReconnectEvent(String	strServiceEndpoint,
                                               String	strComment);


    public delegate void ServiceUnreachableEvent(String	strServiceEndpoint,
                                                 String	strComment);

    /// <summary>
    /// A delegate of this type all clients can be registered at the optimization service object.
    /// Clients can use this delegate to be notified that the optimization service stopped optimization and will not send a
    /// ResultEvent. 
    /// </summary>
    [Obsolete]
    public delegate void SessionTerminatedEvent();

    /// <summary>
    /// Passes an OptKernelState, a comment and a bool; StateEventExt below takes one OptStateArgs
    /// instead.
    /// </summary>
    [Obsolete]
    public delegate void StateEvent(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptKernelState			stateCode,
                                    string								strStateComment,
                                    bool							bIsStopPossible
                                    );
    public delegate void StateEventExt(OptStateArgs							args);

}  // end namespace
