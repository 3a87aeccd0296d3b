/*
 * Handler signature taking the sender and a ListChangeArgs that describes the change.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    public delegate void ListChangeEvent(object sender, ListChangeArgs args);
}
