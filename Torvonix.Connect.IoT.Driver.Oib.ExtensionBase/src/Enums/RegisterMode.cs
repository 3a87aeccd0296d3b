namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums
{
    /// <summary>
    /// Register modes available for OIB
    /// </summary>
    public enum RegisterMode
    {
        /// <summary>
        /// Unregister all previous registers and register the new instance
        /// </summary>
        UnregisterFirst = 0,
        
        /// <summary>
        /// Just register, nothing else
        /// </summary>
        JustRegister =1
    }
}
