/*
 * Registers the SetupCenter extension with the host by passing the name "SetupCenter" to the base
 * class and adding its handler, event receiver, settings and command types to a dependency
 * injection container. The attributes limit the extension to one instance per enterprise, site or
 * line, and to the standard connect mode. Every type is registered under its own concrete type, so
 * callers resolve it by that class.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter;

using System;
using ExtensionBase.Classes.Extensions;
using Common;
using ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands;
using static Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums.EnableMode;
using static Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums.ConnectMode;
using SiplaceSetupCenterEventReceiver;
using MicrosoftServices = Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions;

/// <summary>
/// Class to use in ConnectIoT to add OIB SetupCenter functionality.
/// </summary>
[SupportedEnableModesAttribute(OnePerEnterprise, OnePerSite, OnePerLine)]
[SupportedConnectModes(Standard)]
public class ExtensionMain : Extension<SetupCenterHandler, ExtensionSettings>
{
    /// <summary>
    /// Constructor for the ExtensionMain
    /// </summary>
    /// <param name="provider">IoT Service Provider</param>
    public ExtensionMain(IServiceProvider provider)
        : base(provider, "SetupCenter")
    {
        // The callback receives the service collection to fill; the registrations below are the
        // extension's own services.
        this.PrepareBaseServices
        (
            provider,
            services =>
            {
                // Transient registration gives every resolution a new handler instance.
                MicrosoftServices.AddTransient<SetupCenterHandler, SetupCenterHandler>(services);

                // Each resolution also yields its own EventReceiver, so receivers are not shared
                // unless a caller keeps the instance.
                MicrosoftServices.AddTransient<EventReceiver, EventReceiver>(services);

                // Singleton, so every component resolved from this container reads the same
                // ExtensionSettings object.
                MicrosoftServices.AddSingleton<ExtensionSettings, ExtensionSettings>(services);

                // Each command is transient, giving each resolution a fresh command object.
                MicrosoftServices.AddTransient<GetActualSetupsCommand, GetActualSetupsCommand>(services);

                MicrosoftServices.AddTransient<IsMachineReadyForMoveInChangeoverTablesCommand, IsMachineReadyForMoveInChangeoverTablesCommand>(services);

                MicrosoftServices.AddTransient<IsMachineReadyForMoveOutChangeoverTablesCommand, IsMachineReadyForMoveOutChangeoverTablesCommand>(services);

                MicrosoftServices.AddTransient<MoveChangeoverTableIntoStationLocationCommand, MoveChangeoverTableIntoStationLocationCommand>(services);

                MicrosoftServices.AddTransient<MoveChangeoverTableOutOfStationLocationCommand, MoveChangeoverTableOutOfStationLocationCommand>(services);

                MicrosoftServices.AddTransient<PackagingUnitsCreateCommand, PackagingUnitsCreateCommand>(services);

                MicrosoftServices.AddTransient<PackagingUnitsDeleteCommand, PackagingUnitsDeleteCommand>(services);

                MicrosoftServices.AddTransient<PackagingUnitsLockCommand, PackagingUnitsLockCommand>(services);

                MicrosoftServices.AddTransient<PackagingUnitsUnlockCommand, PackagingUnitsUnlockCommand>(services);

                MicrosoftServices.AddTransient<PackagingUnitsUpdateCommand, PackagingUnitsUpdateCommand>(services);
            }
        );
    }
}
