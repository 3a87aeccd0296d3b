namespace Cyretix.As.Oib.Common.Utilities
{
    using System;

    /// <summary>
    /// Helper class to perform operations as defined in admin.cs in OIBAdmin, but without application configuration.
    /// </summary>
    public class OIBSecret
    {
        /// <summary>
        /// Check if we are dealing with the credentials of one of the SIPLACE services, for which the system retains the password.
        /// </summary>
        /// <param name="userName">The service account name to check.</param>
        /// <param name="password">The password to check</param>
        /// <returns>
        /// Always returns 'false'.
        /// </returns>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public static bool IsSIPLACEServicePassword(string userName, string password)
        {
            // OIB 6.0 and higher: there is no 'OIB Service Account' anymore.
            return false;
        }
    }
}
