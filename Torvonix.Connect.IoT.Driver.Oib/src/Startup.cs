/*
 * Exposes an OibHandler to a host through an anonymous object of delegates, and each delegate
 * takes an object and forwards it to the handler method of the same name.
 */
using System;
using System.Threading.Tasks;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;

namespace Torvonix.Connect.IoT.Driver.Oib
{
	public class Startup
	{
		public async Task<object> CreateHandler(object obj)
		{
			// A single handler is created per call and captured by every delegate, so any state it
			// keeps is shared across all of them.
			var handler = new OibHandler();
			return new
			{
				RegisterEventHandler = new Func<object, Task<object>>(async (input) => await handler.RegisterEventHandler(input)),
				GetValues = new Func<object, Task<object>>(async (input) => await handler.GetValues(input)),
				SetValues = new Func<object, Task<object>>(async (input) => await handler.SetValues(input)),
				ExecuteCommand = new Func<object, Task<object>>(async (input) => await handler.ExecuteCommand(input)),
				RegisterEvent = new Func<object, Task<object>>(async (input) => await handler.RegisterEvent(input)),
				UnregisterEvent = new Func<object, Task<object>>(async (input) => await handler.UnregisterEvent(input)),
				Connect = new Func<object, Task<object>>(async (input) => await handler.Connect(input)),
				Disconnect = new Func<object, Task<object>>(async (input) => await handler.Disconnect(input)),
			};
		}
	}
}
