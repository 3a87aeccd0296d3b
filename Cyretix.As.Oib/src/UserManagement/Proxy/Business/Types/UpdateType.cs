/*
 * Internal enum marking an item as added to or removed from a collection.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Types
{
	//////////////////////////////////////////////////////////////////////////////
	enum UpdateType
	{
		ItemAdded,
		ItemRemoved,
	}
}
