/*
 * Pairs a ClaimScopeType with the label shown for it, and Scopes holds a list of these. The
 * default constructor chooses Role with the label "Role", while the other takes both values from
 * the caller. Both constructors log and rethrow any exception and log completion in finally.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Extensions;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class DisplayableScope
    {
        public DisplayableScope()
        {
            try
            {
                Scope = ClaimScopeType.Role;
                DisplayName = "Role";
            }
            catch (Exception exc)
            {
                Logger.DoLog("DisplayableScope.Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayableScope.Constructor finished.");
            }
        }
        /// <summary>
        /// No check is made on either argument, so a null or empty strDisplayName is stored as
        /// given.
        /// </summary>
        public DisplayableScope(ClaimScopeType scope, string strDisplayName)
        {
            try
            {
                Scope = scope;
                DisplayName = strDisplayName;
            }
            catch (Exception exc)
            {
                Logger.DoLog("DisplayableScope(ClaimScopeType scope, string strDisplayName).Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayableScope(ClaimScopeType scope, string strDisplayName).Constructor finished.");
            }
        }

        /// <summary>
        /// Both properties are get-only, so an instance is fixed once built, and showing a
        /// different scope means creating a new object.
        /// </summary>
        public string DisplayName { get; }
        public ClaimScopeType Scope { get; }
    }
}
