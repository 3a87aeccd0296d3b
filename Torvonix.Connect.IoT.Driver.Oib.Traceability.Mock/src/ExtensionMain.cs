using System;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.Common;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability
{
	/// <summary>
	/// Traceability extension: receives the traceability data by subscription and answers the
	/// interlocking requests of the traceability server, as the operation mode says.
	/// </summary>
	public class ExtensionMain : Extension<TraceabilityHandler, ExtensionSettings>
	{
		public ExtensionMain(IServiceProvider provider) : base(provider, "Traceability")
		{
			PrepareBaseServices(provider, services =>
			{
				services.AddTransient<TraceabilityHandler, TraceabilityHandler>();
				services.AddTransient<TraceabilitySubscriptionService, TraceabilitySubscriptionService>();
				services.AddTransient<TraceabilityInterlockingService, TraceabilityInterlockingService>();
				services.AddSingleton<ExtensionSettings, ExtensionSettings>();
			});
		}
	}
}
