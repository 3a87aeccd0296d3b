/*
 * Height tolerance classes are numbered by ordinal, not by suffix: Class_55 is 4, after Class_200.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ComponentSensorHeightToleranceClass
    {
        ClassUndefined = 0,
        Class_75 = 1,
        Class_90 = 2,
        Class_200 = 3,
        Class_55 = 4
    }
}
