/*
 * Wraps Enum.Parse in a try-pattern: any exception, such as a null value, an unknown name or a
 * non-enum TEnum, yields false with result reset to default. Numeric strings succeed even when no
 * member matches.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    class EnumExtension
    {
        public static bool TryParse<TEnum>(string value, out TEnum result, bool ignoreCase = true) where TEnum : struct
        {
            result = default(TEnum);
            bool succeeded = false;

            try
            {
                result = (TEnum)Enum.Parse(typeof(TEnum), value, ignoreCase);
                succeeded = true;
            }
            catch
            {
                result = default(TEnum);
            }

            return succeeded;
        }
    }
}
