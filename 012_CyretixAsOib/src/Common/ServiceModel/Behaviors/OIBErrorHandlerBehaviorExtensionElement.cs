using System;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;


namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// OIB error handler behavior extension element.
    /// </summary>
    public class OIBErrorHandlerBehaviorExtensionElement : BehaviorExtensionElement
    {
        #region GettersAndSetters

        /// <summary>
        /// Gets the type of the behavior.
        /// </summary>
        /// <value>
        /// The type of the behavior. 
        /// </value>
        public override Type BehaviorType
        {
            // This lets the behavior be registered under behaviorExtensions in the configuration
            // file and applied from configuration.
            get { return typeof(OIBErrorHandlerBehavior); }
        }

        #endregion

        #region ImplmentedMethods

        /// <summary>
        /// Creates the behavior.
        /// </summary>
        /// <returns>
        /// The behavior. 
        /// </returns>
        protected override object CreateBehavior()
        {
            // Each configured use gets a new behavior instance.
            return new OIBErrorHandlerBehavior();
        }
        
        #endregion
    }
}
