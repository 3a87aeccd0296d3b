/*
 * Builds the driver's entry object. CreateHandler creates one OibHandler and returns an anonymous
 * object of eight named delegates, each taking one object argument and returning the awaited
 * result of the matching handler method. The obj argument is not used.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.ConnectIot.Data;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;

namespace Torvonix.Connect.IoT.Driver.Oib
{
    public class Startup
    {
        public async Task<object> CreateHandler(object obj)
        {
            // All eight delegates close over this single instance, so whatever state the handler
            // holds is shared across every call made through the returned object; each further
            // call to CreateHandler yields an independent handler.
            var handler = new OibHandler();

            return new
            {
                RegisterEventHandler = new Func<object, Task<object>>(async (input) => { return await handler.RegisterEventHandler(input); }),
                GetValues = new Func<object, Task<object>>(async (input) => { return await handler.GetValues(input); }),
                SetValues = new Func<object, Task<object>>(async (input) => { return await handler.SetValues(input); }), 
                ExecuteCommand = new Func<object, Task<object>>(async (input) => { return await handler.ExecuteCommand(input); }),
                RegisterEvent = new Func<object, Task<object>>(async (input) => { return await handler.RegisterEvent(input); }),
                UnregisterEvent = new Func<object, Task<object>>(async (input) => { return await handler.UnregisterEvent(input); }),
                Connect = new Func<object, Task<object>>(async (input) => { return await handler.Connect(input);}),
                Disconnect = new Func<object, Task<object>>(async (input) => { return await handler.Disconnect(input); }),
            };
        }
    }
}
