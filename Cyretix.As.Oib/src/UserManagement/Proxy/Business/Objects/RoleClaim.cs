/*
 * Claim subclass that records the Role it belongs to. It can wrap an existing claim contract or
 * start from a new empty one with a type and a value.
 */
using System;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.References;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class RoleClaim : Claim
	{

		#region Constructors

		/// <summary>
		/// Uses the base class's parameterless constructor and leaves Role unset.
		/// </summary>
		public RoleClaim()
		{
			Logger.DoLog("RoleClaim() Constructor finished.");
		}

		/// <summary>
		/// The parameter named credential is the owning Role; failures are logged and rethrown.
		/// </summary>
		internal RoleClaim(Cyretix.As.Oib.UserManagement.Proxy.References.Claim coreClaim, Role credential)
			: base(coreClaim)
		{
			try
			{
				this.Role = credential;
			}
			catch (Exception e)
			{
				Logger.DoLog("RoleClaim(DC.Claim coreClaim, Role credential).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("RoleClaim(DC.Claim coreClaim, Role credential).Constructor finished.");
			}
		}

		/// <summary>
		/// Creates a fresh claim contract for the base before setting the type and the value; Role
		/// stays null until assigned.
		/// </summary>
		public RoleClaim(string claimValue, ClaimType claimType)
			: base(new Cyretix.As.Oib.UserManagement.Proxy.References.Claim())
		{
			try
			{
				ClaimType = claimType;
				ClaimValue = claimValue;
			}
			catch (Exception e)
			{
				Logger.DoLog("RoleClaim(string claimValue, ClaimType claimtype).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("RoleClaim(string claimValue, ClaimType claimtype).Constructor finished.");
			}
		}

		#endregion

		#region Properties
		public Role Role
		{
			get; 
			set;
		}
		#endregion
	}
}
