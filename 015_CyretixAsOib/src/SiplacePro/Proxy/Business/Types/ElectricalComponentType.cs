/*
 * Electrical part categories numbered 1 to 5, with Undefined zero as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ElectricalComponentType
    {
        Undefined = 0,
        Resistor = 1,
        CapacitorStandard = 2,
        CapacitorPolarized = 3,
        Inductor = 4,
        Diode = 5
    }
}
