/*
 * Lets WCF configuration register OIBErrorHandlerBehavior as a behavior extension, returning a new
 * behavior instance from each CreateBehavior call.
 */
using System;
using System.ServiceModel.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class OIBErrorHandlerBehaviorExtensionElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get
            {
                return typeof(OIBErrorHandlerBehavior);
            }
        }

        protected override object CreateBehavior()
        {
            return new OIBErrorHandlerBehavior();
        }
    }
}
