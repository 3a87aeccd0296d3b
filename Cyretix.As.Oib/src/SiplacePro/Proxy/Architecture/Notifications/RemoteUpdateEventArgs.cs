using System.CodeDom.Compiler;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DC = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

// Do not hand edit Imap
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
	/// <summary>
	/// Contains info about a remote update.
	/// </summary>
	public class RemoteUpdateEventArgs : UpdateEventArgs
	{
		/// <summary>
		/// User identity of who the update is for, or <c>null</c>.
		/// </summary>
		public readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity User;

		/// <summary>
		/// The user identity supplies the session, so a null user throws here, although the field
		/// comment allows null.
		/// </summary>
		internal RemoteUpdateEventArgs (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity user, int transactionNumber) 
			: base (user.SessionInstance, false, transactionNumber)
		{
			// Set after the base constructor has already read the session from the same identity.
			User = user;
		}
	}
}
