namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums
{
    /// <summary>
    /// The connect modes available
    /// </summary>
    public enum ConnectMode
    {
        /// <summary>
        /// Work in Standard Mode
        /// </summary>
        Standard = 0,

        /// <summary>
        /// Work with lines
        /// </summary>
        PerLine = 1
    }

    /// <summary>
    /// How many instances of an extension run: none, one for the whole enterprise, one per line, or
    /// one per site. The numbers are fixed values, so they must not be renumbered.
    /// </summary>
    public enum EnableMode
    {
        None = 0,
        OnePerEnterprise = 1,
        OnePerLine = 2,
        OnePerSite = 3
    }
}
