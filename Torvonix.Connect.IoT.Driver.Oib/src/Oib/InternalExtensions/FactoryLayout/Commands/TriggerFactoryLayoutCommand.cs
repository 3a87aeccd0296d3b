/*
 * Defines a driver command that builds the current factory layout and raises it as an event
 * through the event dispatcher. The command and event names are fixed strings, and the caller only
 * gets back true.
 */
using System;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.FactoryLayout;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.FactoryLayout.Commands
{
    public class TriggerFactoryLayoutCommand : CommandBase
    {
        #region Constructor(s)
        public TriggerFactoryLayoutCommand(IServiceProvider provider)
               : base(provider)
        {
            // Both services come from GetRequiredService, so construction fails if either is not
            // registered.
            Name = "OIB.Command.TriggerFactoryLayout";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
        }
        #endregion

        #region Overriden Methods
        /// <summary>
        /// Accepts every payload; ExecuteCommand never reads it either.
        /// </summary>
        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            return true;
        }

        /// <summary>
        /// A new FactoryLayoutHandler is created on each call, so this class keeps nothing between
        /// triggers.
        /// </summary>
        protected override dynamic ExecuteCommand(ICommandReceived commandData)
        {
            string eventFriendlyName = "OIB.Event.FactoryLayout";

            /*
             * Dictionary storing the event data in the form of :
             * { 
             *      Property 
                    : 
                    Value 
             * }
             */

            Dictionary<string, dynamic> eventArgs = new Dictionary<string, dynamic>();

            // The layout is built synchronously before the event is raised, with camel-case names.
            // If GetStructure throws, no event is dispatched and the command fails.
            eventArgs.Add("OIB.Property.FactoryLayoutByEvent", JsonExtensions.StripObjectProperties(new FactoryLayoutHandler(Provider).GetStructure(), new string[0], true));

            // Instantiate event occurrence
            EventOccurrence eventOccurrence = new EventOccurrence(eventFriendlyName, eventArgs);

            // Trigger event
            m_EventDispatcher.TriggerEvent(eventOccurrence);

            // True only means the event was handed to the dispatcher without an exception.
            return true;
        }
        #endregion

        #region Private Members
        IDriverLogger m_Log;
        IEventDispatcher m_EventDispatcher;
        #endregion
    }
}
