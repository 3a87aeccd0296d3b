/*
 * Observable list of AllowableValue objects that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class AllowableValues : ObservableCollection<AllowableValue>
    {
    }
}
