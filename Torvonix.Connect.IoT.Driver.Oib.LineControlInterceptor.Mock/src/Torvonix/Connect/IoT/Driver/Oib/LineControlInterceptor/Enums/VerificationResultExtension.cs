/*
 * Turns integer and string values into VerificationResult values. An integer is cast directly with
 * no range check. A string is parsed by member name.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.Enums
{
    internal static class VerificationResultExtension
    {
        public static VerificationResult ToVerificationResult(this int value)
        {
            return (VerificationResult)value;
        }

        public static VerificationResult ToVerificationResult(this string value)
        {
            VerificationResult verificationResult = VerificationResult.Rejected;
            // The parse is case-sensitive and also accepts numeric strings. Any other text is not
            // matched.
            Enum.TryParse(value, out verificationResult);
            return verificationResult;
        }
    }
}
