/*
 * Declares internal dictionary-change and list-change delegates, each taking a sender and
 * returning an Int64.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    internal delegate Int64 DictionaryChangeEvent(object sender, DictionaryChangeArgs args);
    internal delegate Int64 ListChangeEvent(object sender, ListChangeArgs args);

}
