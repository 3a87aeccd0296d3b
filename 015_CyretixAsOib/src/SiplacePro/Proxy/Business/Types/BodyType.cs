/*
 * Component body shape kinds numbered 0 to 4, with BodyNone as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BodyType
    {
        BodyNone = 0,
        BodyRect = 1,
        BodyHcyl = 2,
        BodyVcyl = 3,
        BodyPoly = 4
    }
}
