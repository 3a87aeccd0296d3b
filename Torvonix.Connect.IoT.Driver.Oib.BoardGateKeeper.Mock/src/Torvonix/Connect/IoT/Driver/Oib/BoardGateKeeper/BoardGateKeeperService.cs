/*
 * Receives BoardGateKeeper notifications as a single WCF service instance and turns them into
 * driver events. A dictionary of active lines, keyed case-insensitively, decides what BoardRequest
 * does. Lines absent from it are just confirmed. Lines in Interlocking mode queue a request in the
 * shared request store and block until a reply or the timeout. Lines in any other mode fire an
 * event and are confirmed at once. The dictionary is filled by the handler at connect time and
 * updated by LineConfigurationChanged. Released, failed and scanner notifications are forwarded as
 * events whatever the line state. ConcurrencyMode.Multiple lets calls overlap, which is why the
 * dictionary is concurrent.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.BaseProxy;
using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Common;
using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Enums;
using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Microsoft.Extensions.DependencyInjection;
using www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper
{
    /// <summary>
    /// BoardGateKeeper Service
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BoardGateKeeperService : IBoardNotification
    {
        #region Fields
        /// <summary>
        /// The Shared Services
        /// </summary>
        private SharedServices m_SharedServices;

        /// <summary>
        /// ExtensionSettings
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;

        /// <summary>
        /// The log
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// The event dispatcher
        /// </summary>
        private IEventDispatcher m_EventDispatcher;

        /// <summary>
        /// Dictionary for active lines
        /// </summary>
        private readonly ConcurrentDictionary<string, OperationMode> m_ActiveLines = new ConcurrentDictionary<string, OperationMode>(StringComparer.InvariantCultureIgnoreCase);
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="BoardGateKeeperService" /> class
        /// </summary>
        /// <param name="provider">The service provider</param>
        public BoardGateKeeperService(IServiceProvider provider)
        {
            // Dependencies are resolved once here. m_EventDispatcher is used only by Ping; the
            // other notifications go through SharedServices.EventDispatcher.
            this.m_Log = provider.GetRequiredService<IDriverLogger>();
            this.m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            this.m_SharedServices = provider.GetRequiredService<SharedServices>();
            this.m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Activates a line for process
        /// </summary>
        /// <param name="line">The line to be activated</param>
        /// <param name="mode">The mode to be used</param>
        public void ActivateLine(string line, OperationMode mode)
        {
            // The indexer adds or overwrites, so activating an active line just changes its mode.
            // Keys ignore case, so "LINE1" and "line1" share one entry.
            this.m_ActiveLines[line] = mode;
            this.m_Log.Debug($@"Activating line '{line}' with mode '{mode}' to receive Board Requests");
        }

        /// <summary>
        /// Deactivates a line to be processed
        /// </summary>
        /// <param name="line">The line to be deactivated</param>
        public void DeactivateLine(string line)
        {
            // Once removed, BoardRequest for this line takes the inactive branch and only
            // confirms.
            this.m_ActiveLines.TryRemove(line);
            this.m_Log.Debug("Deactivating line '" + line + "'from receiving Board Requests");
        }

        /// <summary>
        /// ping operation from Board GateKeeper
        /// </summary>
        /// <returns><see langword="true" /> if the driver is alive; otherwise <see langword="false" />.</returns>
        public bool Ping()
        {
            // Ping raises an event with no parameters and always answers true.
            this.m_Log.Debug("<< Ping received");
            this.m_EventDispatcher.TriggerEvent("BoardGateKeeper.Event.Ping", null);
            return true;
        }

        /// <summary>
        /// BoardRequest command to handle a unit presented in front of the Board Barcode Reader
        /// </summary>
        /// <param name="data">Data related with the BoardRequest notification</param>
        /// <returns>The BoardRequestResult with the information about the operation</returns>
        public BoardRequestResult BoardRequest(BoardRequestData data)
        {
            // The raw line name from the server is the active-lines key. The resolved line and
            // station names are used only in logs and event parameters.
            var lineName = data.Position.Line;
            var line = this.m_SharedServices.OibCore.ResolveLineName(lineName);
            // The station name is first extracted with the raw line name, then resolved through
            // OIB Core.
            var station = this.m_SharedServices.OibCore.ResolveStationName(data.Position.Station.ExtractStationName(lineName));

            this.m_Log.Info(@"BoardRequest received for Line '" + line + @"', FullPath '" + lineName + @"', Station '" + station + @"', Board '" + data.Board.Barcode + @"'");

            // Checked with the raw name, not the resolved one, matching the keys stored by
            // ActivateLine.
            if (this.m_ActiveLines.HasKey(lineName))
            {
                var eventName = "BoardGateKeeper.Event.BoardRequest";

                // The same parameter set is used for both the interlocking request and the plain
                // event. BoardTime is sent as a Unix timestamp.
                var parameters = new Dictionary<string, object>
                    {
                       { "BoardGateKeeper.Property.Line.Name", line },
                       { "BoardGateKeeper.Property.Station.Name", station },
                       { "BoardGateKeeper.Property.Board.Barcode", data.Board.Barcode },
                       { "BoardGateKeeper.Property.Board.BoardTime", data.Board.BoardTime.ToUnixTimestamp() },
                       { "BoardGateKeeper.Property.Position.BcrSide", data.Position.BCRSide },
                       { "BoardGateKeeper.Property.Position.Lane", data.Position.Conveyor },
                       { "BoardGateKeeper.Property.Position.Origin", data.Position.Origin },
                       { "BoardGateKeeper.Property.Position.SubConveyor", data.Position.SubConveyor }
                    };

                // Only Interlocking mode makes the caller wait for a reply; every other mode is
                // fire-and-forget.
                if (this.m_ActiveLines[lineName] == OperationMode.Interlocking)
                {
                    this.m_Log.Debug($"BGK Interlocking for line '{line}', station '{station}' is active. Will wait '{this.m_ExtensionSettings.ReplyTimeout}' ms for a reply.");

                    // The "N" format gives 32 hex digits with no hyphens. The same id ties
                    // together the queued request, the timeout notice and the reply lookup.
                    var requestId = Guid.NewGuid().ToString("N");
                    var waitHandle = this.m_SharedServices.Requests.QueueRequest(requestId, eventName, parameters);

                    // Blocks this WCF call for up to ReplyTimeout milliseconds; for example, 5000
                    // waits at most 5 seconds. Other calls can still run meanwhile because of
                    // ConcurrencyMode.Multiple.
                    var handleRaised = waitHandle.WaitOne(TimeSpan.FromMilliseconds(this.m_ExtensionSettings.ReplyTimeout));

                    if (!handleRaised)
                    {
                        // On timeout the request store is told about it, and the board gets
                        // "Internal_Error" instead of a confirmation.
                        this.m_SharedServices.Requests.RequestTimeout(requestId);
                        this.m_Log.Error($"BoardRequest with id '{requestId}' timedout after '{this.m_ExtensionSettings.ReplyTimeout}' ms! Rejecting board '{data.Board.Barcode}'");
                        return new BoardRequestResult
                        {
                            RequestResult = "Internal_Error",
                            Reason = "No reply received within the reply timeout"
                        };
                    }
                    else
                    {
                        // A null reply after a signalled handle is also answered with
                        // "Internal_Error".
                        var result = this.m_SharedServices.Requests.GetReply(requestId);
                        if (result != null)
                        {
                            result.SetReply(true);
                            // VIHResult is optional. When it is absent, the returned VIHResult is
                            // null. Each placement is copied into a SubPanelState with its name,
                            // place and reason.
                            var vih = result.Parameters.Get<List<VIHPlacement>>("VIHResult");
                            var vihResult = vih != null ? new VirtualInkspotHandlingData
                            {
                                SubPanelStates = vih.Select(panel => new SubPanelState
                                {
                                    PanelName = panel.PanelName,
                                    Place = panel.Place,
                                    Reason = panel.Reason
                                }).ToArray()
                            } : null;
                            // RequestResult falls back to "Internal_Error" when the reply lacks
                            // it. The other fields are read without an explicit default.
                            return new BoardRequestResult
                            {
                                RequestResult = result.Parameters.Get<string>("RequestResult", "Internal_Error"),
                                Reason = result.Parameters.Get<string>("Reason"),
                                BoardPath = result.Parameters.Get<string>("BoardPath"),
                                BoardSide = result.Parameters.Get<string>("BoardSide"),
                                VIHResult = vihResult,
                                OverridingBarcode = result.Parameters.Get<string>("OverridingBarcode")
                            };
                        }
                        else
                        {
                            return new BoardRequestResult
                            {
                                RequestResult = "Internal_Error",
                                Reason = "Unable to find a valid response"
                            };
                        }
                    }
                }
                else
                {
                    // Non-interlocking modes only raise the event. Control then falls through to
                    // the shared "Confirmed" answer below.
                    this.m_Log.Warning("BGK Interlocking for line '" + line + "', station '" + station + "' is not active. No further action is expected.");
                    //Simply trigger the event
                    this.m_SharedServices.EventDispatcher.TriggerEvent(eventName, parameters);
                }
            }
            else
            {
                // An inactive line raises no event and is still confirmed.
                this.m_Log.Warning($"BoardGateKeeper for line '" + line + "', station '" + station + "' is not active. No further action is expected.");
            }

            // Shared answer for both non-interlocking paths.
            // BoardNotificationResultValues.Confirmed is sent as its enum name.
            return new BoardRequestResult
            {
                RequestResult = BoardNotificationResultValues.Confirmed.ToString(),
                Reason = "Validation ignored"
            };
        }

        /// <summary>
        /// BoardReleased command to handle a unit that the board was processed and  is already out of sight of the Board Barcode Reader
        /// </summary>
        /// <param name="data">Data related with the BoardReleased notification</param>
        public void BoardReleased(BoardReleasedData data)
        {
            // Unlike BoardRequest, there is no active-line check: the event is raised for every
            // line.
            var lineName = data.Position.Line;
            var line = this.m_SharedServices.OibCore.ResolveLineName(lineName);
            var station = this.m_SharedServices.OibCore.ResolveStationName(data.Position.Station.ExtractStationName(lineName));

            this.m_Log.Info(@"BoardReleased received for Line '" + line + @"', FullPath '" + lineName + @"', Station '" + station + @"', Board '" + data.Board.Barcode + @"'");

            // Uses the same property keys as BoardRequest, so consumers can read both events the
            // same way.
            this.m_SharedServices.EventDispatcher.TriggerEvent("BoardGateKeeper.Event.BoardReleased", new Dictionary<string, object>
            {
                { "BoardGateKeeper.Property.Line.Name", line },
                { "BoardGateKeeper.Property.Station.Name", station },
                { "BoardGateKeeper.Property.Board.Barcode", data.Board.Barcode },
                { "BoardGateKeeper.Property.Board.BoardTime", data.Board.BoardTime.ToUnixTimestamp() },
                { "BoardGateKeeper.Property.Position.BcrSide", data.Position.BCRSide },
                { "BoardGateKeeper.Property.Position.Lane", data.Position.Conveyor },
                { "BoardGateKeeper.Property.Position.Origin", data.Position.Origin },
                { "BoardGateKeeper.Property.Position.SubConveyor", data.Position.SubConveyor }
            });
        }

        /// <summary>
        /// BoardFailed command to handle a unit that the board was processed and an error occurred
        /// </summary>
        /// <param name="data">Data related with the BoardFailed notification</param>
        public void BoardFailed(BoardFailedData data)
        {
            var lineName = data.Position.Line;
            var line = this.m_SharedServices.OibCore.ResolveLineName(lineName);
            var station = this.m_SharedServices.OibCore.ResolveStationName(data.Position.Station.ExtractStationName(lineName));

            this.m_Log.Info(@"BoardFailed received for Line '" + line + @"', FullPath '" + lineName + @"', Station '" + station + @"', Board '" + data.Board.Barcode + @"'");

            // The same keys as BoardReleased, plus the error id and message from the server.
            this.m_SharedServices.EventDispatcher.TriggerEvent("BoardGateKeeper.Event.BoardFailed", new Dictionary<string, object>
            {
                { "BoardGateKeeper.Property.Line.Name", line },
                { "BoardGateKeeper.Property.Station.Name", station },
                { "BoardGateKeeper.Property.Board.Barcode", data.Board.Barcode },
                { "BoardGateKeeper.Property.Board.BoardTime", data.Board.BoardTime.ToUnixTimestamp() },
                { "BoardGateKeeper.Property.Position.BcrSide", data.Position.BCRSide },
                { "BoardGateKeeper.Property.Position.Lane", data.Position.Conveyor },
                { "BoardGateKeeper.Property.Position.Origin", data.Position.Origin },
                { "BoardGateKeeper.Property.Position.SubConveyor", data.Position.SubConveyor },
                { "BoardGateKeeper.Property.ErrorId", data.ErrorId },
                { "BoardGateKeeper.Property.ErrorMessage", data.ErrorMessage }
            });
        }

        /// <summary>
        /// ScannerConnectionStateChanged command to handle the notification that a scanner connection status was changed
        /// </summary>
        /// <param name="data">Data related with the ScannerConnectionChanged notification</param>
        public void ScannerConnectionStateChanged(ScannerConnectionChangedData data)
        {
            // Line and station come straight from the data, not from a Position. This notification
            // is not logged.
            var lineName = data.LineName;
            var line = this.m_SharedServices.OibCore.ResolveLineName(lineName);
            var station = this.m_SharedServices.OibCore.ResolveStationName(data.StationName.ExtractStationName(lineName));

            this.m_SharedServices.EventDispatcher.TriggerEvent("BoardGateKeeper.Event.ScannerConnectionStateChanged", new Dictionary<string, object>
            {
                { "BoardGateKeeper.Property.Line.Name", line },
                { "BoardGateKeeper.Property.Station.Name", station },
                { "BoardGateKeeper.Property.ScannerId", data.ScannerId },
                { "BoardGateKeeper.Property.Reason", data.Reason },
                { "BoardGateKeeper.Property.State", data.State }
            });
        }
        
        /// <summary>
        /// LineConfigurationChanged command to handle the notification of a line configuration was changed
        /// </summary>
        /// <param name="data">Data related with the LineConfigurationChanged notification</param>
        public void LineConfigurationChanged(LineConfiguration data)
        {
            var lineName = data.LineName;
            var line = this.m_SharedServices.OibCore.ResolveLineName(lineName);

            // The active-lines dictionary is updated before the event is raised. Board requests
            // arriving afterwards already follow the new state.
            if (data.Active)
            {
                this.ActivateLine(lineName, data.OperationMode.ToOperationMode());
            }
            else
            {
                this.DeactivateLine(lineName);
            }

            // Both the raw codes and their converted names are sent; ChangeType and OperationMode
            // are sent as strings.
            this.m_SharedServices.EventDispatcher.TriggerEvent("BoardGateKeeper.Event.LineConfigurationChanged", new Dictionary<string, object>
            {
                { "BoardGateKeeper.Property.Line.TimeOfChange", data.TimeOfChange.ToUnixTimestamp() },
                { "BoardGateKeeper.Property.Line.Name", line },
                { "BoardGateKeeper.Property.Line.Active", data.Active },
                { "BoardGateKeeper.Property.Line.ChangeTypeCode", data.LineConfigurationChangeType },
                { "BoardGateKeeper.Property.Line.ChangeType", data.LineConfigurationChangeType.ToLineConfigurationChangeType().ToString() },
                { "BoardGateKeeper.Property.Line.OperationModeCode", data.OperationMode },
                { "BoardGateKeeper.Property.Line.OperationMode", data.OperationMode.ToOperationMode().ToString() },
            });
        }
        #endregion

    }
}
