/*
 * Internal dictionary-change handler that returns an int; a multicast invocation yields only the
 * last handler's value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    internal delegate int DictionaryChangeEvent(object sender, DictionaryChangeArgs args);
}
