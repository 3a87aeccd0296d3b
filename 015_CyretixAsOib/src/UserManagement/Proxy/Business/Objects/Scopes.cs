/*
 * Observable list of DisplayableScope entries, each a ClaimScopeType with its label, raising
 * change notifications as it is edited.
 */
using Cyretix.As.Oib.UserManagement.Extensions;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class Scopes : ObservableCollection<DisplayableScope>
    {
        public Scopes() { }
    }
}
