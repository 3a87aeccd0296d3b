/*
 * Camera roles numbered 0 to 7; Component is zero, so an unset CameraSpecies reads as Component.
 */
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum CameraSpecies
    {
        Component = 0,
        Coplan = 1,
        FlipChip = 2,
        Pcb = 3,
        CompSensor = 4,
        CompTopUndersideCorrelation = 5,
        FeederCamera = 6,
        PrinterCamera = 7
    }
}
