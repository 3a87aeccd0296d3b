namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// Chooses which kinds of client credentials are accepted; All covers both Windows and user
    /// name with password.
    /// </summary>
    public enum OIBClientCredentialType
    {
        /// <summary>
        /// Windows Credentials
        /// </summary>
        Windows,

        /// <summary>
        /// UserName Password
        /// </summary>
        UserNamePassword,

        /// <summary>
        /// Creadentials for windows and username/password
        /// </summary>
        All
    }
}
