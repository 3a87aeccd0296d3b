/*
 * Lets the WCF configuration system register ClientIdEndpointBehavior as a behavior extension,
 * built with its parameterless constructor so the inspector is chosen later through
 * ClientIdManager.
 */
using System;
using System.ServiceModel.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class ClientIdBehaviorExtensionElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get
            {
                return typeof(ClientIdEndpointBehavior);
            }
        }

        protected override object CreateBehavior()
        {
            return new ClientIdEndpointBehavior();
        }
    }
}
