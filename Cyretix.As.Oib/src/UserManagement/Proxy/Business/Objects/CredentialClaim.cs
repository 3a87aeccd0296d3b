/*
 * Claim subclass that records which Credential a claim belongs to; it can wrap an existing claim
 * contract or be built from a claim type and a value.
 */
using System;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.References;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Common;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class CredentialClaim : Claim
	{
		/// <summary>
		/// Wraps an existing contract through the base constructor and links the owning credential;
		/// failures are logged and rethrown.
		/// </summary>
		internal CredentialClaim(Cyretix.As.Oib.UserManagement.Proxy.References.Claim coreClaim, Credential credential)
			: base(coreClaim)
		{
			try
			{
				this.Credential = credential;
			}
			catch (Exception e)
			{
				Logger.DoLog("CredentialClaim(DC.Claim coreClaim, Credential credential).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("CredentialClaim(DC.Claim coreClaim, Credential credential).Constructor finished.");
			}
		}

		/// <summary>
		/// Builds a claim from a type and a value through the base class's parameterless
		/// constructor. None of the arguments is checked here.
		/// </summary>
		public CredentialClaim(ClaimType claim, string value, Credential credential)
		{
			try
			{
				ClaimType = claim;
				ClaimValue = value;
				Credential = credential;
			}
			catch (Exception e)
			{
				Logger.DoLog("CredentialClaim(ClaimType claim, string value, int i, Credential credential).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("CredentialClaim(ClaimType claim, string value, int i, Credential credential).Constructor finished.");
			}
		}

		public Credential Credential { get; set; }

		/// <summary>
		/// The copy is built from this claim's DataContract and points at the same Credential.
		/// </summary>
		public CredentialClaim Clone()
		{
			return new CredentialClaim(this.DataContract, this.Credential);
		}
	}
}
