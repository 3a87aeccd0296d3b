/*
 * Obsolete handler signature that receives solution characteristics as one string named
 * xmlCharacteristics.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete()]
    public delegate void ResultSolutionCharacteristicsEvent(string xmlCharacteristics);
}
