/*
 * Head step kinds use powers of two up to 64, although the enum is not marked Flags.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum HeadStepType
    {
        None = 0,
        Placement = 1,
        Fiducial = 2,
        ReturnNozzle = 4,
        SolderPasteInspection = 8,
        HeightMeasurement = 16,
        FiducialOnComponent = 32,
        FiducialPerGantry = 64
    }
}
