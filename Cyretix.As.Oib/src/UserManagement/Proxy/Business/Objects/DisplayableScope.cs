/*
 * Pairs a ClaimScopeType with a display label. Both are fixed after construction because their
 * setters are private.
 */
using System;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class DisplayableScope
    {
		#region Member Variables
		private string _displayName;
		#endregion

		#region Constructors

		/// <summary>
		/// Defaults to the Role scope with the label Role; failures are logged and rethrown.
		/// </summary>
		public DisplayableScope()
        {
			try
			{
				Scope = ClaimScopeType.Role;
				DisplayName = "Role";
			}
			catch (Exception e)
			{
				Logger.DoLog("DisplayableScope.Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("DisplayableScope.Constructor finished.");
			}
        }

		/// <summary>
		/// Stores the scope and the label without checks; completion is logged whether or not an
		/// exception occurred.
		/// </summary>
		public DisplayableScope(ClaimScopeType scope, string strDisplayName)
        {
			try
			{
				Scope = scope;
				DisplayName = strDisplayName;
			}
			catch (Exception e)
			{
				Logger.DoLog("DisplayableScope(ClaimScopeType scope, string strDisplayName).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("DisplayableScope(ClaimScopeType scope, string strDisplayName).Constructor finished.");
			}
		}

		#endregion

		#region Properties

		public string DisplayName
		{
			get { return _displayName;}
			private set { _displayName = value; }
		}

		public ClaimScopeType Scope { get; private set; }
		#endregion
	}
}
