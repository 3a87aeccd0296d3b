/*
 * Observable list of displayable value types with collection change notifications.
 */
using System.Collections.ObjectModel;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class ValueTypes : ObservableCollection<DisplayableValueType>
    {
    }
}
