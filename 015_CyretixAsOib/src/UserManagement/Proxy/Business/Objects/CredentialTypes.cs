/*
 * Observable list of DisplayableCredentialType entries, each a CredentialType with a display name,
 * raising collection-change notifications on add, remove or replace.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using D = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using A = Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class CredentialTypes : ObservableCollection<DisplayableCredentialType>
    {
        public CredentialTypes() { }
    }
}
