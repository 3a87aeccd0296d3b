/*
 * Dictionary that also works by position and by value. Its new Clear, Add, Remove and Count hide
 * the IDictionary members, and Remove returns a bool, so implementers must also supply the base
 * members.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// Map interface.
    /// </summary>
    [Guid("9E102935-860D-474F-99B9-AF1BA7D6380C")]
    public interface IMap : IDictionary
    {
        object KeyFromValue(object value);
        object ValueFromKey(object key);
        bool ContainsKey(object key);
        bool ContainsValue(object value);
        int IndexOf(object key);
        object GetKeyAt(int nIndex);
        object GetValueAt(int nIndex);
        new void Clear();
        new void Add(object key, object value);
        new bool Remove(object key);
        new int Count { get; }
    }
}
