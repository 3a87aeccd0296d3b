/*
 * Checks ValidateClaimAttribute markers on members against the caller's token. Each member's
 * attributes are read once by reflection, including inherited ones, and the result is cached in a
 * thread-safe dictionary; empty results are cached as well. If two threads miss at once, both
 * compute the same array and TryAdd keeps one.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Tokens;

namespace Cyretix.As.Oib.UserManagement.Proxy.Authorization
{
    public class AuthorizationValidationHelper
    {
        private static readonly ConcurrentDictionary<MemberInfo, ValidateClaimAttribute[]> CustomAttributes = new ConcurrentDictionary<MemberInfo, ValidateClaimAttribute[]>();
        /// <summary>
        /// Loaded on first access from the "useAuthorization" app setting, defaulting to false,
        /// then reused for the life of the process.
        /// </summary>
        private static bool? s_useAuthorization;

        public static bool AuthorizationActivated
        {
            get
            {
                if (!s_useAuthorization.HasValue)
                {
                    s_useAuthorization = EndpointHelper.GetAppSettingBool("useAuthorization", false);
                    Logger.DoLog(Logger.LogLevel.Info, $"{nameof(AuthorizationActivated)}={s_useAuthorization}");
                }

                return s_useAuthorization.Value;
            }
        }

        public static void ValidateClaimOnMember(MemberInfo memberInfo)
        {
            ValidateClaimAttribute[] validateClaimAttributes;
            if (!CustomAttributes.TryGetValue(memberInfo, out validateClaimAttributes))
            {
                validateClaimAttributes = memberInfo.GetCustomAttributes(typeof(ValidateClaimAttribute), true)
                    .Cast<ValidateClaimAttribute>()
                    .ToArray();

                CustomAttributes.TryAdd(memberInfo, validateClaimAttributes);
            }

            if (validateClaimAttributes == null || validateClaimAttributes.Length == 0)
            {
                return;
            }
            foreach (var validateClaimAttribute in validateClaimAttributes)
            {
                ValidateClaim(validateClaimAttribute);
            }
        }

        public static void ValidateClaim(ValidateClaimAttribute attribute)
        {
            if (attribute == null)
            {
                //No claim to validate.
                return;
            }

            // Validation goes ahead if any one of ForceValidation, global activation or
            // CheckTokenButAllowNull is true.
            if (!attribute.ForceValidation && !AuthorizationActivated && !attribute.CheckTokenButAllowNull)
            {
                return;
            }

            var credentials = new OIBServiceCredentials4(attribute.CheckTokenButAllowNull);

            // When no token is present, the claim check is skipped and the call returns silently.
            if (string.IsNullOrEmpty(credentials.Token))
            {
                return;
            }

            credentials.CheckIsUMClaimAllowed(attribute.ClaimName);
        }
    }
}
