namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    /// <summary>
    /// Texts of the Obsolete attributes on notification members that the server no longer fills.
    /// </summary>
    public static class ObsoleteMessages
    {
        public const string SuperseededByRemappedProperty = "Superseeded by a remapped property; use the property that replaces it.";
    }
}
