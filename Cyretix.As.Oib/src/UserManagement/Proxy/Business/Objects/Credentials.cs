/*
 * Observable list of Credential objects with no members of its own; it raises CollectionChanged on
 * adds, removes and replacements.
 */
using System.Collections.ObjectModel;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class Credentials : ObservableCollection<Credential>
	{

	}
}
