/*
 * Makes the error handler behavior available to configuration files: BehaviorType names the type
 * produced, and CreateBehavior returns a new instance for each request.
 */
namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    using System;
    using System.ServiceModel.Configuration;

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
