using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using IdentityObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;
using FolderType = Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
	/// <summary>
	/// Supplies information about the alias moved event.
	/// </summary>
	public class AliasMovedArgs : UpdateEventArgs
	{
		/// <summary>
		/// The alias that has been moved.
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
		/// Stores the moved Alias object itself, not just an identifier, so handlers can read its
		/// details; the reference is kept as given.
		/// </summary>
		internal AliasMovedArgs(String sessionId, Alias alias, FolderType folderType, IdentityObject identity, Int32 transactionNumber) : base(sessionId, true, transactionNumber)
		{
			// No null checks are made, so handlers must allow a null alias or identity if the
			// caller passes one.
			Alias = alias;
			FolderType = folderType;
			Identity = identity;
		}
	}
}
