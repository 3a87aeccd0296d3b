/*
 * Length unit choices in declaration order; mm, value 0, is the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum MeasurementSetting
	{
        mm,
        mm100,
        inch,
        inch100,
        mils,
        um
	}
}
