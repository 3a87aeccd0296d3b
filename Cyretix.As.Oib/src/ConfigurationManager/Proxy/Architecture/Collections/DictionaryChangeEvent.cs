/*
 * Handler signature taking the sender and a DictionaryChangeArgs that describes the change.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    public delegate void DictionaryChangeEvent(object sender, DictionaryChangeArgs args);
}
