/*
 * Species category: Undefined (0), then component, coplanarity module, flip chip, sensor or PCB.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public enum SpeciesType
    {
        Undefined,
        Component,
        CoplanarityModule,
        FlipChip,
        ComponentSensor,
        Pcb
    }
}
