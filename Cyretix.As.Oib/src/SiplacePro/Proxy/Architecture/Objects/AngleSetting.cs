/*
 * Selects the angle unit; radians, value 0, is the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum AngleSetting
	{
        radians,
        degrees
	}
}
