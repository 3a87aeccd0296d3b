/*
 * Pairs a ClaimValueType with a display label, and ValueTypes holds a list of these. Without
 * arguments it describes Bool as "Boolean", and otherwise the caller supplies both values. Each
 * constructor logs and rethrows any exception and logs completion in finally.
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
    public class DisplayableValueType
    {
        public DisplayableValueType()
        {
            try
            {
                ValueType = ClaimValueType.Bool;
                DisplayName = "Boolean";
            }
            catch (Exception exc)
            {
                Logger.DoLog("DisplayableValueType.Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayableValueType.Constructor finished.");
            }
        }
        /// <summary>
        /// Neither argument is checked, so any ClaimValueType and any label, including null, are
        /// stored exactly as passed.
        /// </summary>
        public DisplayableValueType(ClaimValueType valueType, string strDisplayName)
        {
            try
            {
                ValueType = valueType;
                DisplayName = strDisplayName;
            }
            catch (Exception exc)
            {
                Logger.DoLog("DisplayableValueType(ClaimValueType valueType, string strDisplayName).Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayableValueType(ClaimValueType valueType, string strDisplayName).Constructor finished.");
            }
        }

        /// <summary>
        /// Both properties are get-only, so an instance cannot change after construction and a new
        /// label needs a new object.
        /// </summary>
        public string DisplayName { get; }
        public ClaimValueType ValueType { get; }
    }
}
