using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using IdentityObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
	/// <summary>
	/// Supplies information about the folder created event.
	/// </summary>
	public class FolderCreatedArgs : UpdateEventArgs
	{
		/// <summary>
		/// The folder that has been created.
		/// </summary>
		public readonly Business.Objects.Folder Folder;

		/// <summary>
		/// Identity of the folder
		/// </summary>
		public readonly IdentityObject Identity;

		/// <summary>
		/// Passes true to the base, as every argument type shown here does, together with the
		/// transaction number.
		/// </summary>
		internal FolderCreatedArgs(String strSessionId, Business.Objects.Folder folder, IdentityObject identity, Int32 transactionNumber) : base(strSessionId, true, transactionNumber)
		{
			// Folder and identity are stored without checks, so either may be null if the caller
			// passes null.
			Folder = folder;
			Identity = identity;
		}
	}
}
