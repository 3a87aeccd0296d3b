/*
 * Marks a constructor, method, property or delegate with a claim name to check. The two flags can
 * make validation run even when authorization is globally off. ToString produces text such as
 * "ClaimName: x, CheckTokenButAllowNull: False, ForceValidation: False, " with a trailing
 * separator. If formatting throws, it returns whatever was built up to that point.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Authorization
{
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate)]
    public class ValidateClaimAttribute : Attribute
    {
        public ValidateClaimAttribute(string claimName, bool checkTokenButAllowNull = false, bool forceValidation = false)
        {
            ClaimName = claimName;
            ForceValidation = forceValidation;
            CheckTokenButAllowNull = checkTokenButAllowNull;
        }

        public string ClaimName { get; set; }

        public bool ForceValidation { get; set; }
        
        public bool CheckTokenButAllowNull { get; set; }

        public override string ToString()
        {
            var b = new StringBuilder();
            try
            {
                b.AppendFormatSafe("ClaimName: {0}, ", ClaimName);
                b.AppendFormatSafe("CheckTokenButAllowNull: {0}, ", CheckTokenButAllowNull);
                b.AppendFormatSafe("ForceValidation: {0}, ", ForceValidation);
            }
            catch
            {
                //ignored
            }
            return b.ToString();
        }
    }
}
