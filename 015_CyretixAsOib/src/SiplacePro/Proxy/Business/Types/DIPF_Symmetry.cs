/*
 * Symmetry counts whose values equal the number named, with None as zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum DIPF_Symmetry
    {
        None = 0,
        Two = 2,
        Four = 4,
        Six = 6,
        Eight = 8
    }
}
