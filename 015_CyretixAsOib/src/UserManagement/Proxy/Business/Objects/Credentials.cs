/*
 * Observable list of Credential objects that raises collection-change notifications as items are
 * added, removed or replaced, with no members of its own.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using D = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using A = Cyretix.As.Oib.Common.Proxy;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using Cyretix.As.Oib.UserManagement.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class Credentials : ObservableCollection<Credential>
    {
        public Credentials() { }
    }
}
