/*
 * Handler signature for a started report, carrying the service computer, client endpoint, job
 * name, cluster flag and a date named utcDate.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using System;

	public delegate void OptimizerStartedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate);
}
