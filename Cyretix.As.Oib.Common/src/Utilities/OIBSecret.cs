/*
 * Holds a deprecated check that always returns false, whatever user name and password are given.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
    public class OIBSecret
    {
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public static bool IsSIPLACEServicePassword(string userName, string password)
        {
            return false;
        }
    }
}
