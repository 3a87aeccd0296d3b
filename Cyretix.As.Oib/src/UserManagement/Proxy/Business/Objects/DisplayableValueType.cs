/*
 * Pairs a ClaimValueType with a display label. Both have private setters, so an instance cannot
 * change once built.
 */
using System;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class DisplayableValueType
	{
		#region Member Variables
		private string _displayName;
		#endregion

		#region Constructors

		/// <summary>
		/// Defaults to the Bool value type with the label Boolean; any exception is logged and
		/// rethrown.
		/// </summary>
		public DisplayableValueType()
		{
			try
			{
				ValueType = ClaimValueType.Bool;
				DisplayName = "Boolean";
			}
			catch (Exception e)
			{
				Logger.DoLog("DisplayableValueType.Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("DisplayableValueType.Constructor finished.");
			}
		}

		/// <summary>
		/// Takes the type and the label as passed, with no validation; the finally block logs
		/// completion on success and on failure alike.
		/// </summary>
		public DisplayableValueType(ClaimValueType valueType, string strDisplayName)
		{
			try
			{
				ValueType = valueType;
				DisplayName = strDisplayName;
			}
			catch (Exception e)
			{
				Logger.DoLog("DisplayableValueType(ClaimValueType valueType, string strDisplayName).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("DisplayableValueType(ClaimValueType valueType, string strDisplayName).Constructor finished.");
			}
		}

		#endregion

		#region Properties
		public string DisplayName
		{
			get { return _displayName;}
			private set { _displayName = value; }
		}

		public ClaimValueType ValueType { get; private set; }
		#endregion
	}
}
