/*
 * Height trigger levels 1 to 3 follow suffix order; LevelUndefined is zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ComponentSensorHeightTriggerLevel
    {
        LevelUndefined = 0,
        Level_75 = 1,
        Level_85 = 2,
        Level_95 = 3
    }
}
