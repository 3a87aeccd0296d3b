/*
 * Pairs a claim with the Credential it belongs to. One constructor wraps an existing DC.Claim
 * through the base class. The other sets ClaimType and ClaimValue directly. Clone builds a new
 * instance from the current DataContract and Credential through the internal constructor. Both
 * constructors log any exception at error level and rethrow it, and their finally blocks log
 * completion whether or not they failed.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using D = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using A = Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class CredentialClaim : Claim
    {
        internal CredentialClaim(DC.Claim coreClaim, Credential credential)
            : base(coreClaim)
        {
            try
            {
                Credential = credential;
            }
            catch (Exception exc)
            {
                Logger.DoLog("CredentialClaim(DC.Claim coreClaim, Credential credential).Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("CredentialClaim(DC.Claim coreClaim, Credential credential).Constructor finished.");
            }
        }

        /// <summary>
        /// No DC.Claim is passed here, so Claim's parameterless constructor runs before ClaimType
        /// and ClaimValue are set through the base properties.
        /// </summary>
        public CredentialClaim(ClaimType claim, string value, Credential credential)
        {
            try
            {
                ClaimType = claim;
                ClaimValue = value;
                Credential = credential;
            }
            catch (Exception exc)
            {
                Logger.DoLog("CredentialClaim(ClaimType claim, string value, int i, Credential credential).Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("CredentialClaim(ClaimType claim, string value, int i, Credential credential).Constructor finished.");
            }
        }
        public Credential Credential { get; set; }

        /// <summary>
        /// The copy holds the same Credential reference as this instance, and its claim data comes
        /// from DataContract.
        /// </summary>
        public CredentialClaim Clone()
        {
            return new CredentialClaim(DataContract, Credential);
        }
    }
}
