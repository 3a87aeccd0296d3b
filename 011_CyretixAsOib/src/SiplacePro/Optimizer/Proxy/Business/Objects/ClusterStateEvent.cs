/*
 * Obsolete handler signature that receives a ClusterOptState code plus a free string parameter.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete]
    public delegate void ClusterStateEvent(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ClusterOptState stateCode, string stringparam);
}
