/*
 * Connects and disconnects the driver extensions attached to one line, reporting each transition
 * as a line or extension state event through the event dispatcher. Setup stores the line path used
 * in every extension call and event, so it has to come before Connect. Connect stops and tears
 * down any earlier attempt, then runs a background loop that connects the extensions one by one.
 * If any extension fails, the loop disconnects them all and retries every 5 seconds until it
 * succeeds or Disconnect cancels it.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Torvonix.Connect.IoT.Driver.Oib.Driver.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver
{
    public class ExtensionsPerLineHandler
    {
        /// <summary>
        /// State names travel as the 'Driver.Property.State' string in events, so renaming a member
        /// changes the event payload.
        /// </summary>
        enum State { Connecting, Communicating, ConnectionFailed, Disconnected }

        private IDriverLogger _log;

        private ICommunicationSettings _settings;

        private IServiceProvider _provider;

        private IEventDispatcher _eventDispatcher;

        private string _lineFullPath;

        /// <summary>
        /// Extensions are keyed by name, so adding one with an existing name replaces it.
        /// </summary>
        private ConcurrentDictionary<string, DriverExtension> _extensions = new ConcurrentDictionary<string, DriverExtension>();

        private CancellationTokenSource _cts = new CancellationTokenSource();

        public ExtensionsPerLineHandler(IDriverLogger logger, ICommunicationSettings Settings, IServiceProvider provider)
        {
            _log = logger;
            _settings = Settings;
            _provider = provider;

            _eventDispatcher = _provider.GetRequiredService<IEventDispatcher>();
        }

        public void Setup(string line)
        {
            _lineFullPath = line;
        }

        public void AddExtension(DriverExtension extension)
        {
            _extensions.AddOrUpdate(extension.Name, extension);
        }

        public void Connect()
        {
            // Cancels the previous token and disconnects all extensions before a new token is
            // created, so an earlier connect loop stops at its next cancellation check.
            Disconnect(true);

            _cts = new CancellationTokenSource();
            var token = _cts.Token;

            Task.Factory.StartNew(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    try
                    {
                        _log.Info($"Connecting to line specific extensions for line '{_lineFullPath}'");

                        TriggerLineStateChangedEvent(State.Connecting);
                        foreach (var extension in _extensions.Values)
                        {
                            TriggerExtensionStateChangedEvent(State.Connecting, extension.Name);
                            // A false result or an exception from any extension aborts this pass,
                            // and the catch disconnects everything before the retry.
                            if (!extension.ConnectToLine(_lineFullPath))
                            {
                                TriggerLineStateChangedEvent(State.ConnectionFailed);
                                TriggerExtensionStateChangedEvent(State.ConnectionFailed, extension.Name);
                                throw new Exception($"Error connecting to '{extension.Name}'");
                            }

                            TriggerExtensionStateChangedEvent(State.Communicating, extension.Name);
                        }
                        TriggerLineStateChangedEvent(State.Communicating);
                    }
                    catch (Exception ex)
                    {
                        _log.Error($"Failed to connect to line specific extensions for line '{_lineFullPath}': {ex.Message}");
                        if (token.IsCancellationRequested)
                        {
                            break;
                        }
                        // Passing false keeps the loop's own token alive. This disconnects every
                        // extension, including those that never connected, before the 5 s wait,
                        // and the wait ends early if the token is cancelled.
                        Disconnect(false);
                        token.WaitHandle.WaitOne(5000);
                        continue;
                    }
                    // Reached only after every extension has connected, which ends the loop.
                    break;
                }
            }, _cts.Token);
        }

        /// <summary>
        /// Cancelling the token ends the connect loop at its next check. An exception from one
        /// extension skips the remaining ones, but the line's Disconnected event is still raised.
        /// </summary>
        public void Disconnect(bool cancelCts = true)
        {
            if (cancelCts)
            {
                _cts.Cancel();
            }

            try
            {
                foreach (var extension in _extensions.Values)
                {
                    TriggerExtensionStateChangedEvent(State.Disconnected, extension.Name);
                    extension.DisconnectFromLine(_lineFullPath);
                }
            }
            catch (Exception ex)
            {
                _log.Error($"Failed to disconnect from the line specific extensions for line '{_lineFullPath}': {ex.Message}");
            }

            TriggerLineStateChangedEvent(State.Disconnected);

        }

        private void TriggerLineStateChangedEvent(State state)
        {
            _log.Debug($"Line '{_lineFullPath}' state changed to '{state}'");
            _eventDispatcher.TriggerEvent("Driver.Event.LineStateChanged", new System.Collections.Generic.Dictionary<string, object>() {
                { "Driver.Property.State", state.ToString() },
                { "Driver.Property.Line.FullPath", _lineFullPath}
            });
        }

        private void TriggerExtensionStateChangedEvent(State state, string extensionName)
        {
            _log.Debug($"Extension '{extensionName}' for Line '{_lineFullPath}' state changed to '{state}'");
            _eventDispatcher.TriggerEvent("Driver.Event.ExtensionStateChanged", new System.Collections.Generic.Dictionary<string, object>() {
                { "Driver.Property.State", state.ToString() },
                { "Driver.Property.Line.FullPath", _lineFullPath},
                { "Driver.Property.Extension.Name", extensionName},
            });
        }
    }
}
