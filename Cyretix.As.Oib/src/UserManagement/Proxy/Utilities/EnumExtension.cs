/*
 * Wraps Enum.Parse so that failed parsing returns false with the enum's default value instead of
 * throwing.
 */
using System;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
	internal class EnumExtension
	{
		/// <summary>
		/// Try and parse values as an enum.
		/// </summary>
		public static bool TryParse<TEnum>(string value, out TEnum result, bool ignoreCase = true) where TEnum : struct
		{
			result = default(TEnum);
			var returnVal = false;
			try
			{
				// Null, empty or unmatched text throws and is caught below; numeric text such as
				// "42" succeeds even when no member has that value.
				result = (TEnum)Enum.Parse(typeof(TEnum), value, ignoreCase);
				returnVal = true;
			}
			catch (Exception)
			{
				result = default(TEnum);
			}
			return returnVal;
		}
	}
}
