/*
 * Reports whether the current application's well-known id, read from EndpointHelper, equals one
 * fixed identifier after upper-casing; a null or empty id never matches.
 */
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Authorization
{
    public class AuthorizationHelper
    {
        public static bool IsWellKnownApplication => IsWellKnownApp(EndpointHelper.CurrentWellknownAppInfo);

        private static bool IsWellKnownApp(string strWellKnownId)
        {
            if (!string.IsNullOrEmpty(strWellKnownId) && strWellKnownId.ToUpperInvariant() == "200430302DA482E6")
            {
                return true;
            }
            return false;
        }
    }
}
