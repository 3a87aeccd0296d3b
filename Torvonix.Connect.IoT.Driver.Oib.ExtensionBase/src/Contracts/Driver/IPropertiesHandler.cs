namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define a Driver Properties Handler
    /// </summary>
    public interface IPropertiesHandler
    {
        /// <summary>
        /// Registers a new property; 
        /// </summary>
        /// <param name="property">The property to register</param>
        void Register(IProperty property);

        /// <summary>
        /// Unregister a property
        /// </summary>
        /// <param name="propertyId"></param>
        void Unregister(string propertyId);

        /// <summary>
        /// Checks if a property is registered
        /// </summary>
        /// <param name="propertyId"></param>
        /// <returns></returns>
        bool Exists(string propertyId);

        /// <summary>
        /// Gets a property
        /// </summary>
        /// <param name="propertyId"></param>
        /// <returns></returns>
        IProperty Get(string propertyId);

        /// <summary>
        /// Clears all registered properties
        /// </summary>
        void Clear();
    }
}
