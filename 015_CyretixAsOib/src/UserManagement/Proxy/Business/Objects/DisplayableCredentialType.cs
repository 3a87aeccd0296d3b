/*
 * Pairs a CredentialType value with the text shown for it, so a list of these can present
 * credential kinds by name. The default constructor picks UserPasswordCredential with a matching
 * label, while the other takes both values from the caller. Each constructor logs and rethrows any
 * exception and logs completion in finally either way.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Extensions;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class DisplayableCredentialType
    {
        public DisplayableCredentialType()
        {
            try
            {
                CredentialType = CredentialType.UserPasswordCredential;
                DisplayName = "User Name / Password Credential";
            }
            catch (Exception exc)
            {
                Logger.DoLog("DisplayableCredentialType.Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayableCredentialType.Constructor finished.");
            }
        }

        public DisplayableCredentialType(CredentialType credentialType, string strDisplayName)
        {
            try
            {
                CredentialType = credentialType;
                DisplayName = strDisplayName;
            }
            catch (Exception exc)
            {
                Logger.DoLog("DisplayableCredentialType(CredentialType credentialType, string strDisplayName).Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayableCredentialType(CredentialType credentialType, string strDisplayName).Constructor finished.");
            }
        }

        /// <summary>
        /// Get-only, so it can be set only inside a constructor. CredentialType stays settable, so
        /// the two can drift apart after construction and the label can stop matching the type.
        /// </summary>
        public string DisplayName { get; }
        public CredentialType CredentialType { get; set; }
    }
}
