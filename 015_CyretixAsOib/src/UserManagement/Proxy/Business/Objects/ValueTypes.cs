/*
 * Observable list of DisplayableValueType entries, each a ClaimValueType with its label, raising
 * collection-change notifications on add, remove or replace.
 */
using Cyretix.As.Oib.UserManagement.Extensions;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class ValueTypes : ObservableCollection<DisplayableValueType>
    {
        public ValueTypes() { }
    }
}
