/*
 * Observable list of DisplayableScope entries; adding or removing an entry raises
 * CollectionChanged.
 */
using System.Collections.ObjectModel;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;


namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class Scopes: ObservableCollection<DisplayableScope>
	{

	}
}
