using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary> 
    ///     Represents a collection of ServicePoolRouterConfigurationElement. 
    /// </summary> 
    public class ServicePoolRouterConfigurationElementCollecction : ConfigurationElementCollection
    {
        /// <summary> 
        ///     Creates a new 'ServicePoolRouterConfigurationElement' instance. 
        /// </summary> 
        /// <returns>The new instance.</returns> 
        protected override ConfigurationElement CreateNewElement()
        {
            // Called for each "router" entry.
            return new ServicePoolRouterConfigurationElement();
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
            // Hash-code keys, so routers with the same settings are still separate entries.
            return element.GetHashCode();
        }

        #region Properties

        /// <summary> 
        ///     Gets or sets the 'ServicePoolRouterConfigurationElement' instance at a 
        ///     particular location. 
        /// </summary> 
        /// <param name="index">The index of the element to get/set.</param> 
        /// <returns>The 'ServicePoolRouterConfigurationElement' at the specified index.</returns> 
        public ServicePoolRouterConfigurationElement this[int index]
        {
            get { return (ServicePoolRouterConfigurationElement) BaseGet(index); }
            set
            {
                // Old entry removed first so the replacement keeps its position.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }

                BaseAdd(index, value);
            }
        }


        /// <summary> 
        ///     Gets the 'ServicePoolRouterConfigurationElement' instance at a  
        ///     particular key. 
        /// </summary> 
        /// <param name="configSection">The key of the element to get.</param> 
        /// <returns>The 'ServicePoolRouterConfigurationElement' at the given key.</returns> 
        public new ServicePoolRouterConfigurationElement this[string configSection]
        {
            // Keys are hash codes, so a name string normally returns null.
            get { return (ServicePoolRouterConfigurationElement) BaseGet(configSection); }
        }

        #endregion

        #region Methods

        /// <summary> 
        ///     Gets the index of a specified 'ServicePoolRouterConfigurationElement'. 
        /// </summary> 
        /// <param name="config">The 'ServicePoolRouterConfigurationElement' to get the index of.</param> 
        /// <returns> 
        ///     The index of the specified 'ServicePoolRouterConfigurationElement', or -1 if it doesn't exist. 
        /// </returns> 
        public int IndexOf(ServicePoolRouterConfigurationElement config)
        {
            return BaseIndexOf(config);
        }

        /// <summary> 
        ///     Adds a 'ServicePoolRouterConfigurationElement' instance. 
        /// </summary> 
        /// <param name="config">The 'ServicePoolRouterConfigurationElement' to add.</param> 
        public void Add(ServicePoolRouterConfigurationElement config)
        {
            BaseAdd(config);
        }

        /// <summary> 
        ///     Adds a 'ServicePoolRouterConfigurationElement' instance, but prevents duplicates. 
        /// </summary> 
        /// <param name="element">The 'ServicePoolRouterConfigurationElement' to add.</param> 
        protected override void BaseAdd(ConfigurationElement element)
        {
            // Duplicate keys raise an error instead of replacing.
            BaseAdd(element, false);
        }

        /// <summary> 
        ///     Removes a 'ServicePoolRouterConfigurationElement' instance. 
        /// </summary> 
        /// <param name="config">The 'ServicePoolRouterConfigurationElement' to remove.</param> 
        public void Remove(ServicePoolRouterConfigurationElement config)
        {
            // No-op when the router is not present.
            if (BaseIndexOf(config) >= 0)
            {
                BaseRemove(GetElementKey(config));
            }
        }

        /// <summary> 
        ///     Removes a 'ServicePoolRouterConfigurationElement' instance located at a 
        ///     particular index. 
        /// </summary> 
        /// <param name="index">The index of the item to remove.</param> 
        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        /// <summary> 
        ///     Removes a 'ServicePoolRouterConfigurationElement' instance located at a  
        ///     particular key. 
        /// </summary> 
        /// <param name="name">The key of the item to remove.</param> 
        public void Remove(string name)
        {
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
