/*
 * Fiducial evaluation modes numbered 0 to 2, with Standard as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FiducialEvaluationMode
    {
        Standard = 0,
        XYPhi = 1,
        Y = 2
    }
}
