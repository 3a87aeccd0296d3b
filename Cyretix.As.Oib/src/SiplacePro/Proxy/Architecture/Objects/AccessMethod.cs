/*
 * Enumerates three outcomes for an object: unavailable, created or loaded.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum AccessMethod
    {
        ObjectUnavailable,
        ObjectCreated,
        ObjectLoaded
    }
}
