/*
 * Observable list of accounts that raises change notifications on add, remove or replace.
 */
using System.Collections.ObjectModel;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class UserAccounts : ObservableCollection<Account>
    {
    }
}
