using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary> 
    ///     Represents a collection of MetadataConfigurationElement. 
    /// </summary> 
    public class MetadataConfigurationCollection : ConfigurationElementCollection
    {
        /// <summary> 
        ///     Creates a new 'MetadataConfigurationElement' instance. 
        /// </summary> 
        /// <returns>The new instance.</returns> 
        protected override ConfigurationElement CreateNewElement()
        {
            // Called by the configuration system for each "add" item it reads.
            return new MetadataConfigurationElement();
        }

        /// <summary> 
        ///     Gets the element key for a specified configuration element. 
        /// </summary> 
        /// <param name="element">The <see cref="T:System.Configuration.ConfigurationElement"/> 
        /// to return the key for.</param> 
        /// <returns> 
        ///     An <see cref="System.Object"/> that acts as the key for the specified 
        ///     <see cref="System.Configuration.ConfigurationElement"/>. 
        /// </returns> 
        protected override object GetElementKey(ConfigurationElement element)
        {
            // The key is the element's hash code, so lookups and removals by string name search
            // the service class names instead.
            return element.GetHashCode();
        }

        #region Properties

        /// <summary> 
        ///     Gets or sets the 'MetadataConfigurationElement' instance at a 
        ///     particular location. 
        /// </summary> 
        /// <param name="index">The index of the element to get/set.</param> 
        /// <returns>The 'MetadataConfigurationElement' at the specified index.</returns> 
        public MetadataConfigurationElement this[int index]
        {
            get { return (MetadataConfigurationElement) BaseGet(index); }
            // Replaces in place: the existing entry is removed first so the new one lands at the
            // same index.
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }

                // Throws if the index lies beyond the current count.
                BaseAdd(index, value);
            }
        }

        /// <summary> 
        ///     Gets the 'MetadataConfigurationElement' instance at a  
        ///     particular key. 
        /// </summary> 
        /// <param name="configSection">The key of the element to get.</param> 
        /// <returns>The 'MetadataConfigurationElement' at the given key.</returns> 
        public new MetadataConfigurationElement this[string configSection]
        {
            // Keys are hash codes, so the entry is found by its service class name.
            get { return FindByServiceClass(configSection); }
        }

        private MetadataConfigurationElement FindByServiceClass(string name)
        {
            foreach (MetadataConfigurationElement element in this)
            {
                if (element.ServiceClass == name)
                {
                    return element;
                }
            }
            return null;
        }

        #endregion

        #region Methods

        /// <summary> 
        ///     Gets the index of a specified 'MetadataConfigurationElement'. 
        /// </summary> 
        /// <param name="config">The 'MetadataConfigurationElement' to get the index of.</param> 
        /// <returns> 
        ///     The index of the specified 'MetadataConfigurationElement', or -1 if it doesn't exist. 
        /// </returns> 
        public int IndexOf(MetadataConfigurationElement config)
        {
            return BaseIndexOf(config);
        }

        /// <summary> 
        ///     Adds a 'MetadataConfigurationElement' instance. 
        /// </summary> 
        /// <param name="config">The 'MetadataConfigurationElement' to add.</param> 
        public void Add(MetadataConfigurationElement config)
        {
            BaseAdd(config);
        }

        /// <summary> 
        ///     Adds a 'MetadataConfigurationElement' instance, but prevents duplicates. 
        /// </summary> 
        /// <param name="element">The 'MetadataConfigurationElement' to add.</param> 
        protected override void BaseAdd(ConfigurationElement element)
        {
            // Passing false lets the base class raise an error for an element whose key is already
            // present instead of silently replacing it.
            BaseAdd(element, false);
        }

        /// <summary> 
        ///     Removes a 'MetadataConfigurationElement' instance. 
        /// </summary> 
        /// <param name="config">The 'MetadataConfigurationElement' to remove.</param> 
        public void Remove(MetadataConfigurationElement config)
        {
            // Checked first so removing an element that is not in the collection does nothing.
            if (BaseIndexOf(config) >= 0)
            {
                BaseRemove(GetElementKey(config));
            }
        }

        /// <summary> 
        ///     Removes a 'MetadataConfigurationElement' instance located at a 
        ///     particular index. 
        /// </summary> 
        /// <param name="index">The index of the item to remove.</param> 
        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        /// <summary> 
        ///     Removes a 'MetadataConfigurationElement' instance located at a  
        ///     particular key. 
        /// </summary> 
        /// <param name="name">The key of the item to remove.</param> 
        public void Remove(string name)
        {
            // Keys are hash codes, so the entry is found by its service class name.
            MetadataConfigurationElement config = FindByServiceClass(name);
            if (config != null)
            {
                BaseRemove(GetElementKey(config));
            }
        }

        /// <summary> 
        ///     Clears the collection. 
        /// </summary> 
        public void Clear()
        {
            BaseClear();
        }

        #endregion
    }
}
