/*
 * GridLok modes; Auto is zero, which makes it the default value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum GridLokMode
    {
        Auto = 0,
        SemiAuto = 1
    }
}
