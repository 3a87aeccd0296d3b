/*
 * Ties a claim to the Role it belongs to. It can be built empty, from an existing DC.Claim plus a
 * Role, or from a value and type on top of a fresh DC.Claim. The constructors that take arguments
 * log and rethrow any exception and log completion in finally.
 */
using System;
using System.Xml.Serialization;
using D = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using A = Cyretix.As.Oib.Common.Proxy;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Extensions;
namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class RoleClaim : Claim
    {
        /// <summary>
        /// Only logs, so Role stays null and Claim's parameterless constructor supplies the base
        /// state.
        /// </summary>
        public RoleClaim() { Logger.DoLog("RoleClaim() Constructor finished."); }

        /// <summary>
        /// The argument named credential is the Role, and it is stored in the Role property.
        /// </summary>
        internal RoleClaim(DC.Claim coreClaim, Role credential)
            : base(coreClaim)
        {
            try
            {
                Role = credential;
            }
            catch (Exception exc)
            {
                Logger.DoLog("RoleClaim(DC.Claim coreClaim, Role credential).Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("RoleClaim(DC.Claim coreClaim, Role credential).Constructor finished.");
            }
        }

        /// <summary>
        /// Role is not set by this constructor and stays null until it is assigned.
        /// </summary>
        public RoleClaim(string claimValue, ClaimType claimType)
            : base(new DC.Claim())
        {
            try
            {
                ClaimType = claimType;
                ClaimValue = claimValue;
            }
            catch (Exception exc)
            {
                Logger.DoLog("RoleClaim(string claimValue, ClaimType claimtype).Constructor got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("RoleClaim(string claimValue, ClaimType claimtype).Constructor finished.");
            }
        }

        public Role Role { get; set; }
    }
}
