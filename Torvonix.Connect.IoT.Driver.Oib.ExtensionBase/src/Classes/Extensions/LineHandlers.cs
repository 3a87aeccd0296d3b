/*
 * Maps line full paths to extension handlers in a ConcurrentDictionary, so calls from several
 * threads need no extra locking. Extension uses the empty string as the key when one handler
 * serves the whole enterprise or site.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions
{
    public class LineHandlers<T> : ILineHandlers<T> where T : IExtensionHandler
    {
        private ConcurrentDictionary<string, T> m_LineData = new ConcurrentDictionary<string, T>();

        public void Add(string lineFullPath, T handler)
        {
            m_LineData.AddOrUpdate(lineFullPath, handler);
        }

        public T Get(string lineFullPath)
        {
            T data;
            if (m_LineData.TryGetValue(lineFullPath, out data))
            {
                return data;
            }
            // A missing path yields default(T), which is null for reference-type handlers, instead
            // of throwing.
            return default(T);
        }

        public bool IsSupported(string lineFullPath)
        {
            // Unlike Contains, a path registered with a null handler counts as unsupported.
            return m_LineData.HasKey(lineFullPath) && m_LineData[lineFullPath] != null;
        }

        public bool Contains(string lineFullPath)
        {
            return m_LineData.HasKey(lineFullPath);
        }

        public void Remove(string lineFullPath)
        {
            m_LineData.TryRemove(lineFullPath);
        }

        public IDictionary<string, T> GetAll()
        {
            // Returns the live dictionary itself, so changes made through it affect this object.
            // GetAllKeys and GetAllValues return list copies instead.
            return m_LineData;
        }

        public List<T> GetAllValues()
        {
            return m_LineData.Values.ToList();
        }

        public List<string> GetAllKeys()
        {
            return m_LineData.Keys.ToList();
        }

        public void Clear()
        {
            m_LineData.Clear();
        }
    }
}
