/*
 * Declares the delegate types that the SetupCenter proxy uses for printer verification, recipe and
 * setup-control requests, printer device changes, configuration, subscription and connection
 * notifications. Each delegate takes one report or details object and returns void. Handlers can
 * therefore only observe the notification and cannot hand a value back.
 */
using System;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	/// <summary>
	/// Tools and materials each have a verified and an unverified delegate, while recipes have only
	/// a verified one here.
	/// </summary>
	public delegate void PrinterToolVerifiedEvent( PrinterToolVerifiedReport args );
	public delegate void PrinterToolUnverifiedEvent( PrinterToolUnverifiedReport args );
	public delegate void PrinterMaterialVerifiedEvent( PrinterMaterialVerifiedReport args );
	public delegate void PrinterMaterialUnverifiedEvent( PrinterMaterialUnverifiedReport args );
	public delegate void PrinterRecipeVerifiedEvent( PrinterRecipeVerifiedReport args );

	public delegate void NewRecipeActiveEvent( NewRecipeActiveReport args );
	public delegate void NewSetupControlDataRequestedEvent( NewSetupControlDataRequestedReport args );

	/// <summary>
	/// The Obsolete attribute makes the compiler warn any code that still references this delegate,
	/// and the same holds for the threshold delegate below.
	/// </summary>
	[Obsolete]
	public delegate void PrinterDeviceStateChangedEvent( PrinterDeviceStateChangedReport args );

	public delegate void PrinterCapabilitiesChangedEvent( PrinterCapabilitiesChangedReport args );

	public delegate void PrinterConsumablesUpdatedEvent( PrinterConsumablesUpdatedReport args );

	public delegate void PrinterCoverOpenedEvent( PrinterCoverOpenedReport args );

	public delegate void PrinterCoverClosedEvent( PrinterCoverClosedReport args );

	public delegate void ConfigurationChangedEvent( ConfigurationChangedReport args );

	[Obsolete]
	public delegate void ComponentLevelIndicatorThresholdChangedEvent( ComponentLevelIndicatorThresholdChangedReport args );

	/// <summary>
	/// This one and ConnectionStateChangedEvent take Details objects instead of Report objects.
	/// </summary>
	public delegate void SubscriptionStateInvalidEvent( SubscriptionStateInvalidDetails args );

	public delegate void ConnectionStateChangedEvent( ConnectionStateDetails args );
}
