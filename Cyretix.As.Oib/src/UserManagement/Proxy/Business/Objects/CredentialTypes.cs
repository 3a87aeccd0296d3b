/*
 * Pairs a CredentialType value with a display label. The label can be set only by a constructor,
 * while the type stays writable afterwards. The parameterless constructor defaults to the
 * user-name/password type.
 */
using System;
using System.Collections.ObjectModel;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{

	public class DisplayableCredentialType
	{
		#region Member Variables
		private string _displayName;

		#endregion

		#region Constructors
		/// <summary>
		/// Default pairing for user name/password. A construction failure is logged and rethrown,
		/// and completion is logged either way.
		/// </summary>
		public DisplayableCredentialType()
		{
			try
			{
				// public ctor
				CredentialType = CredentialType.UserPasswordCredential;
				DisplayName = "User Name / Password Credential";
			}
			catch (Exception e)
			{
				Logger.DoLog("DisplayableCredentialType.Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("DisplayableCredentialType.Constructor finished.");
			}
		}

		/// <summary>
		/// Takes the type and the label as given; neither is checked, so a null or empty label is
		/// kept.
		/// </summary>
		public DisplayableCredentialType(CredentialType credentialType, string strDisplayName)
		{
			try
			// public ctor
			{
				CredentialType = credentialType;
				DisplayName = strDisplayName;
			}
			catch (Exception e)
			{
				Logger.DoLog("DisplayableCredentialType(CredentialType credentialType, string strDisplayName).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("DisplayableCredentialType(CredentialType credentialType, string strDisplayName).Constructor finished.");
			}
		}
		#endregion

		#region Properties

		public string DisplayName
		{
			get { return _displayName; }
			private set { _displayName = value; }
		}

		/// <summary>
		/// Publicly settable, so the type can change after construction while DisplayName keeps the
		/// label it was built with.
		/// </summary>
		public CredentialType CredentialType { get; set; }
		#endregion
	}

}
