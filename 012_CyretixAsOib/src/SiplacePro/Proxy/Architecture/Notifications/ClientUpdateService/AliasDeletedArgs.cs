using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using IdentityObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;
using FolderType = Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
	/// <summary>
	/// Supplies information about the alias deleted event.
	/// </summary>
	public class AliasDeletedArgs : UpdateEventArgs
	{
		/// <summary>
		/// The alias that has been deleted.
		/// Affected <seealso cref="Core.SiplaceFolderType"/>.
		/// </summary>
		[Obsolete("Please use the new AliasID_Long property instead.")]
		public readonly int AliasID;
		/// <summary>
		/// Full 64-bit alias identifier. Use this rather than the 32-bit field, which can lose the
		/// high bits.
		/// </summary>
		public readonly Int64 AliasID_Long;

		/// <summary>
		/// The folder type of the alias
		/// </summary>
		public readonly FolderType FolderType;

		/// <summary>
		/// Identity of the folder
		/// </summary>
		public readonly IdentityObject Identity;

		/// <summary>
		/// Passes true to the base for every alias deletion. Its meaning is defined in
		/// UpdateEventArgs.
		/// </summary>
		internal AliasDeletedArgs(String sessionId, Int64 aliasId, FolderType folderType, IdentityObject identity, Int32 transactionNumber) : base(sessionId, true, transactionNumber)
		{
			AliasID_Long = aliasId;
			// Unchecked narrowing keeps only the low 32 bits. For example, 4294967297 (2^32 + 1)
			// becomes 1, so two different aliases can share the same AliasID.
			AliasID = (Int32)aliasId;
			FolderType = folderType;
			Identity = identity;
		}
	}
}
