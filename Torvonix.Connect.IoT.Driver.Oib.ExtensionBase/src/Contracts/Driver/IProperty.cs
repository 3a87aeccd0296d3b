namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define a Driver property
    /// </summary>
    public interface IProperty
    {
        /// <summary>
        /// The Property Unique identifier
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Gets the property value
        /// </summary>
        /// <returns></returns>
        object Get();

        /// <summary>
        /// Sets the property value
        /// </summary>
        /// <param name="set"></param>
        void Set(object set);
    }
}
