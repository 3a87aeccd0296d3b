/*
 * Package type codes run from Chip (1) to Baredie (18); 14 is not defined, so (CSDIPFType)14
 * prints as plain 14.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum CSDIPFType
    {
        Undefined = 0,

        Chip = 1,
        Moulded = 2,
        Ecv = 3,
        Melf = 4,
        Sot = 5,
        Dpack = 6,
        Soj = 7,
        Soxx = 8,
        Plcc = 9,
        Qfp = 10,
        Bga = 11,
        Ccga = 12,
        Shield = 13,
        Sockets = 15,
        Connectors = 16,
        Nonstandard = 17,
        Baredie = 18,
    }
}
