/*
 * Nozzle materials numbered 1 to 5, with Undefined zero as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum NozzleMaterial
    {
        Undefined = 0,
        Vectra = 1,
        PetpBlack = 2,
        Ceramic = 3,
        Polyurethan = 4,
        Evoprene = 5
    }
}
