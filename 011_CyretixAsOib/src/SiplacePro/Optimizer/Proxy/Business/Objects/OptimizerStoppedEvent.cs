/*
 * Handler signature for a stopped report, carrying the service computer, client endpoint, job
 * name, cluster flag and a date named utcDate.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    public delegate void OptimizerStoppedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, System.DateTime utcDate);
}
