using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using IdentityObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;
using FolderType = Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
	/// <summary>
	/// Supplies information about the alias renamed event.
	/// </summary>
	public class AliasRenamedArgs : UpdateEventArgs
	{
		/// <summary>
		/// The alias that has been renamed.
		/// Affected <seealso cref="Core.SiplaceFolderType"/>.
		/// </summary>
		public readonly Alias Alias;

		/// <summary>
		/// The folder type of the alias
		/// </summary>
		public readonly FolderType FolderType;
		
		/// <summary>
		/// Identity of the folder
		/// </summary>
		public readonly IdentityObject Identity;

		/// <summary>
		/// Same shape as the move arguments. Any name data handlers need comes from the Alias
		/// object passed in.
		/// </summary>
		internal AliasRenamedArgs(String sessionId, Alias alias, FolderType folderType, IdentityObject identity, Int32 transactionNumber) : base(sessionId, true, transactionNumber)
		{
			// No null checks are made. The alias reference is stored as given and shared with
			// whoever created it.
			Alias = alias;
			FolderType = folderType;
			Identity = identity;
		}
	}
}
