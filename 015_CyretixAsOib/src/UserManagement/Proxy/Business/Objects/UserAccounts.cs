/*
 * Observable list of Account objects that raises collection-change notifications on add, remove or
 * replace, with no members of its own.
 */
using Cyretix.As.Oib.UserManagement.Extensions;
using System.Collections.ObjectModel;
using D = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class UserAccounts : ObservableCollection<Account>
    {
        public UserAccounts() { }
    }
}
