/*
 * Service behavior that installs one shared OIBErrorHandler instance on every channel dispatcher
 * of the host when dispatch behaviors are applied, so all endpoints report errors the same way.
 * The other IServiceBehavior members do nothing.
 */
using System.ServiceModel.Description;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class OIBErrorHandlerBehavior : IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            IErrorHandler handler;

            try
            {
                // Created by reflection. A missing public parameterless constructor or a type that
                // is not an IErrorHandler becomes an ArgumentException that keeps the original
                // exception as its inner exception.
                handler = (IErrorHandler)Activator.CreateInstance(typeof(OIBErrorHandler));
            }
            catch (MissingMethodException e)
            {
                throw new ArgumentException("The errorHandlerType specified in the ErrorBehaviorAttribute constructor must have a public empty constructor.", e);
            }
            catch (InvalidCastException e)
            {
                throw new ArgumentException("The errorHandlerType specified in the ErrorBehaviorAttribute constructor must implement System.ServiceModel.Dispatcher.IErrorHandler.", e);
            }

            foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                ChannelDispatcher channelDispatcher = channelDispatcherBase as ChannelDispatcher;

                // Dispatchers that are not a ChannelDispatcher have no ErrorHandlers collection
                // and are skipped.
                if (channelDispatcher != null)
                    channelDispatcher.ErrorHandlers.Add(handler);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
