/*
 * Nozzle magazine types use the bit values 1, 2, 4 and 8.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum NozzleMagazineType
    {
        Undefined = 0,

        Value4xxIc = 1,

        Value7xxRev12 = 2,

        Value7xxRev6 = 4,

        Value8xxRev6 = 8
    }
}
