/*
 * Observable list of Role objects that raises collection-change notifications on add, remove or
 * replace, adding nothing to its base.
 */
using Cyretix.As.Oib.UserManagement.Extensions;
using System.Collections.ObjectModel;
using D = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class Roles : ObservableCollection<Role>
    {
        public Roles() { }
    }
}
