using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary> 
    ///     Represents a collection of ServicePoolConfigurationElement. 
    /// </summary> 
    public class ServicePoolConfigurationCollection : ConfigurationElementCollection
    {
        /// <summary> 
        ///     Creates a new 'ServicePoolConfigurationElement' instance. 
        /// </summary> 
        /// <returns>The new instance.</returns> 
        protected override ConfigurationElement CreateNewElement()
        {
            // Called for each "add" entry under a router's or worker's services list.
            return new ServicePoolConfigurationElement();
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
            // Hash-code keys mean two entries with identical attributes still count as distinct.
            return element.GetHashCode();
        }

        #region Properties

        /// <summary> 
        ///     Gets or sets the 'ServicePoolConfigurationElement' instance at a 
        ///     particular location. 
        /// </summary> 
        /// <param name="index">The index of the element to get/set.</param> 
        /// <returns>The 'ServicePoolConfigurationElement' at the specified index.</returns> 
        public ServicePoolConfigurationElement this[int index]
        {
            get { return (ServicePoolConfigurationElement) BaseGet(index); }
            set
            {
                // Removes the old entry first so the new one takes the same position.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }

                // Index past the end throws.
                BaseAdd(index, value);
            }
        }

        /// <summary> 
        ///     Gets the 'ServicePoolConfigurationElement' instance at a  
        ///     particular key. 
        /// </summary> 
        /// <param name="configSection">The key of the element to get.</param> 
        /// <returns>The 'ServicePoolConfigurationElement' at the given key.</returns> 
        public new ServicePoolConfigurationElement this[string configSection]
        {
            // Keys are hash codes, so a name string normally returns null.
            get { return (ServicePoolConfigurationElement) BaseGet(configSection); }
        }

        #endregion

        #region Methods

        /// <summary> 
        ///     Gets the index of a specified 'ServicePoolConfigurationElement'. 
        /// </summary> 
        /// <param name="config">The 'ServicePoolConfigurationElement' to get the index of.</param> 
        /// <returns> 
        ///     The index of the specified 'ServicePoolConfigurationElement', or -1 if it doesn't exist. 
        /// </returns> 
        public int IndexOf(ServicePoolConfigurationElement config)
        {
            return BaseIndexOf(config);
        }

        /// <summary> 
        ///     Adds a 'ServicePoolConfigurationElement' instance. 
        /// </summary> 
        /// <param name="config">The 'ServicePoolConfigurationElement' to add.</param> 
        public void Add(ServicePoolConfigurationElement config)
        {
            BaseAdd(config);
        }

        /// <summary> 
        ///     Adds a 'ServicePoolConfigurationElement' instance, but prevents duplicates. 
        /// </summary> 
        /// <param name="element">The 'ServicePoolConfigurationElement' to add.</param> 
        protected override void BaseAdd(ConfigurationElement element)
        {
            // Rejects an element whose key is already present rather than overwriting it.
            BaseAdd(element, false);
        }

        /// <summary> 
        ///     Removes a 'ServicePoolConfigurationElement' instance. 
        /// </summary> 
        /// <param name="config">The 'ServicePoolConfigurationElement' to remove.</param> 
        public void Remove(ServicePoolConfigurationElement config)
        {
            // Does nothing when the element is not in the collection.
            if (BaseIndexOf(config) >= 0)
            {
                BaseRemove(GetElementKey(config));
            }
        }

        /// <summary> 
        ///     Removes a 'ServicePoolConfigurationElement' instance located at a 
        ///     particular index. 
        /// </summary> 
        /// <param name="index">The index of the item to remove.</param> 
        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        /// <summary> 
        ///     Removes a 'ServicePoolConfigurationElement' instance located at a  
        ///     particular key. 
        /// </summary> 
        /// <param name="name">The key of the item to remove.</param> 
        public void Remove(string name)
        {
            // Only matches a key equal to this string.
            BaseRemove(name);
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
