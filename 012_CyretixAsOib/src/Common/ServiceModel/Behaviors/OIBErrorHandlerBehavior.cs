using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{

    /// <summary>
    /// OIB error handler behavior.
    /// </summary>
    public class OIBErrorHandlerBehavior : IServiceBehavior
    {
        #region IServiceBehavior Members

        /// <summary>
        /// Adds the binding parameters.
        /// </summary>
        /// <param name='serviceDescription'>
        /// Service description. 
        /// </param>
        /// <param name='serviceHostBase'>
        /// Service host base. 
        /// </param>
        /// <param name='endpoints'>
        /// Endpoints. 
        /// </param>
        /// <param name='bindingParameters'>
        /// Binding parameters. 
        /// </param>
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// Applies the dispatch behavior.
        /// </summary>
        /// <param name='serviceDescription'>
        /// Service description. 
        /// </param>
        /// <param name='serviceHostBase'>
        /// Service host base. 
        /// </param>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            IErrorHandler errorHandler;
            try
            {
                // The handler type is fixed, and both catch blocks translate construction or cast
                // failures into ArgumentException.
                errorHandler = (System.ServiceModel.Dispatcher.IErrorHandler)(Activator.CreateInstance(typeof(OIBErrorHandler)));
            }
            catch (MissingMethodException e)
            {
                throw new System.ArgumentException("The errorHandlerType specified in the ErrorBehaviorAttribute constructor must have a public empty constructor.", e);
            }
            catch (System.InvalidCastException e)
            {
                throw new System.ArgumentException("The errorHandlerType specified in the ErrorBehaviorAttribute constructor must implement System.ServiceModel.Dispatcher.IErrorHandler.", e);
            }

            // One handler instance is shared by every channel dispatcher of the host.
            foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                // Only ChannelDispatcher exposes ErrorHandlers. Other dispatcher kinds are
                // skipped.
                ChannelDispatcher channelDispatcher = channelDispatcherBase as ChannelDispatcher;

                if (null != channelDispatcher)
                {
                    channelDispatcher.ErrorHandlers.Add(errorHandler);
                }
            }
        }

        /// <summary>
        /// Validate the specified serviceDescription and serviceHostBase.
        /// </summary>
        /// <param name='serviceDescription'>
        /// Service description. 
        /// </param>
        /// <param name='serviceHostBase'>
        /// Service host base. 
        /// </param>
        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        #endregion

    }
}
