/*
 * Holds a list of service class and assembly name pairs as a configuration element collection.
 * Entries are keyed by the element's hash code rather than by a named attribute. For that reason,
 * the string indexer and Remove(string) scan the collection for a matching ServiceClass instead of
 * using the key.
 */
using System;
using System.Configuration;
using System.Web.Hosting;
using System.Web.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    /// Collection of metadata configuration elements.
    /// </summary>
    public class MetadataConfigurationCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement  CreateNewElement()
        {
            return new MetadataConfigurationElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            // The key is the element's GetHashCode result, not a configured attribute, so
            // name-based access goes through FindByServiceClass instead of BaseGet.
            return element.GetHashCode();
        }

        public MetadataConfigurationElement this[int index]
        {
            get
            {
                return (MetadataConfigurationElement)BaseGet(index);
            }
            set
            {
                // Replacing removes the element at that index and inserts the new one at the same
                // index, keeping its position.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        public new MetadataConfigurationElement this[string configSection]
        {
            get
            {
                return FindByServiceClass(configSection);
            }
        }

        private MetadataConfigurationElement FindByServiceClass(string name)
        {
            // Linear scan in collection order with an ordinal, case-sensitive comparison; it
            // yields the first match, or null when no entry matches.
            foreach (MetadataConfigurationElement element in this)
            {
                if (string.Equals(element.ServiceClass, name, StringComparison.Ordinal))
                {
                    return element;
                }
            }
            return null;
        }

        public int IndexOf(MetadataConfigurationElement config)
        {
            return BaseIndexOf(config);
        }

        public void Add(MetadataConfigurationElement config)
        {
            BaseAdd(config);
        }
        protected override void BaseAdd(ConfigurationElement element)
        {
            // With throwIfExists false, an element whose hash key is already present does not
            // cause an exception.
            BaseAdd(element, false);
        }

        public void Remove(MetadataConfigurationElement config)
        {
            if (BaseIndexOf(config) >= 0)
            {
                // The key is recomputed from the element itself to remove it.
                BaseRemove(GetElementKey(config));
            }
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(string name)
        {
            // Only the first entry with that ServiceClass is removed; later entries with the same
            // name stay.
            MetadataConfigurationElement config = FindByServiceClass(name);
            if (config != null)
            {
                Remove(config);
            }
        }

        public void Clear()
        {
            BaseClear();
        }
    }

    /// <summary>
    /// Configuration element naming a service class and its assembly.
    /// </summary>
    public class MetadataConfigurationElement : ConfigurationElement
    {

        [ConfigurationProperty("serviceClassName", DefaultValue = "", IsRequired = true)]
        public string ServiceClass
        {
            get
            {
                return (string)this["serviceClassName"];
            }
            set
            {
                this["serviceClassName"] = value;
            }
        }

        [ConfigurationProperty("serviceAssemblyName", DefaultValue = "", IsRequired = true)]
        public string Assembly
        {
            get
            {
                return (string)this["serviceAssemblyName"];
            }
            set
            {
                this["serviceAssemblyName"] = value;
            }
        }
    }
}
