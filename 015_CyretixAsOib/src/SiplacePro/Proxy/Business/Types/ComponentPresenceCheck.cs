/*
 * Presence check sources; ComponentSensorAndVacuum (3) numerically equals ComponentSensor plus
 * Vacuum.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ComponentPresenceCheck
    {
        Undefined = 0,
        ComponentSensor = 1,
        Vacuum = 2,
        ComponentSensorAndVacuum = 3
    }
}
