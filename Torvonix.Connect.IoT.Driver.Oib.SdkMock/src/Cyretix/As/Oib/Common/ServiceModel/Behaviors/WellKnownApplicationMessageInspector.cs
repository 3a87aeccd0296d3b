/*
 * Declares a public class with no members and no base type besides object.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class WellKnownApplicationMessageInspector
    {       
    }
}
