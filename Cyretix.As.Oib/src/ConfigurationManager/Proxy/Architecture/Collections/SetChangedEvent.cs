/*
 * Handler signature, named SetChangeEvent, taking the sender and a SetChangeArgs.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    public delegate void SetChangeEvent(object sender, SetChangeArgs args);
}
