/*
 * Service behavior that creates one OIBErrorHandler and registers it with each ChannelDispatcher
 * of the host while dispatch behaviors are applied. The binding-parameter and validation members
 * do nothing, so this behavior's only effect is the error handler.
 */
namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    using System;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    public class OIBErrorHandlerBehavior : IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
            // do nothing - no parameters
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            IErrorHandler error;
            try
            {
                // OIBErrorHandler has a public parameterless constructor and implements
                // IErrorHandler, so neither catch below is reached with the current type.
                error = (IErrorHandler)Activator.CreateInstance(typeof(OIBErrorHandler));
            }
            catch (MissingMethodException ex)
            {
                throw new ArgumentException("The errorHandlerType specified in the ErrorBehaviorAttribute constructor must have a public empty constructor.", ex);
            }
            catch (InvalidCastException ex2)
            {
                throw new ArgumentException("The errorHandlerType specified in the ErrorBehaviorAttribute constructor must implement System.ServiceModel.Dispatcher.IErrorHandler.", ex2);
            }
            // The same handler instance is shared by all dispatchers; entries that are not a
            // ChannelDispatcher are skipped by the null-conditional call.
            foreach (ChannelDispatcherBase current in serviceHostBase.ChannelDispatchers)
            {
                (current as ChannelDispatcher)?.ErrorHandlers.Add(error);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // do nothing, no validation necessary
        }
    }
}
