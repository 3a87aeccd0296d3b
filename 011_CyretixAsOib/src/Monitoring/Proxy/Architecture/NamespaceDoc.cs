/*
 * Grants the named test assembly access to this assembly's internal members.
 */
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Torvonix.Connect.IoT.Driver.Oib.Adapter.Sdk530.Test")]
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture
{
    class NamespaceDoc
    {
    }
}
