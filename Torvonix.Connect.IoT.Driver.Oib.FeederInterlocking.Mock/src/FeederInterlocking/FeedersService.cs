/*
 * Answers OIB feeder external-control calls by passing maintenance status questions to the
 * controller as events and turning its reply into an accept or reject result per feeder.
 * GetFeederMaintenanceStatus removes duplicate feeders and raises an InterlockingRequest event
 * through the shared request queue. It then blocks until a reply arrives or StatusReplyTimeout
 * passes, and parses three comma-separated lists from the reply parameters. One instance serves
 * all calls, and calls may run at the same time. Each call keeps its working data in local
 * variables, and shared state sits only in the injected services. Whenever no usable reply exists,
 * the response carries an empty status list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.FeederInterlocking.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.FeederInterlocking
{
    /// <summary>
    /// The Service implementation
    /// </summary>
    [ServiceBehaviorAttribute(
        IncludeExceptionDetailInFaults = true,
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class FeedersService : ISiplaceFeederExternalControl
    {
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private IEventDispatcher m_EventDispatcher;

        /// <summary>
        /// Creates a new instance of <see cref="FeedersService"/>
        /// </summary>
        public FeedersService(IServiceProvider provider)
        {
            // All dependencies are resolved once here. A missing registration makes
            // GetRequiredService throw, so construction fails.
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
        }

        

        #region Implemented interface members

        /// <inheritdoc/>
        public PingResponse Ping(PingRequest pingRequest)
        {
            m_Log.Debug($"<< Feeders Interlocking request Ping received");
            // Each ping also raises the FeederInterlocking.Event.Ping event through the
            // dispatcher. The empty response carries no data.
            m_EventDispatcher.TriggerEvent("FeederInterlocking.Event.Ping");
            return new PingResponse();
        }

        /// <inheritdoc/>
        public GetFeederMaintenanceStatusResponse GetFeederMaintenanceStatus(GetFeederMaintenanceStatusRequest request)
        {
            m_Log.Debug($"<< FeederInterlocking GetFeederMaintenanceStatus received");
            // The raw request is dumped before any processing, under the FeederInterlocking tag.
            m_SharedServices.DebugDumper.Dump(request, @"FeederInterlocking", @"FeederMaintenanceStatusRequest");

            var feederMaintenanceStatus = new List<FeederMaintenanceStatusInfo>();
            // Keyed by FeederId. It removes duplicates and later maps the IDs in the reply back to
            // the requested locations.
            var accpetRequestFeeders = new Dictionary<string, FeederLocation>();
            // One entry per distinct feeder, built in step with the dictionary and sent to the
            // controller as additional info.
            var feedersAdditionalInfo = new List<FeedersAdditionalInfo>();
            foreach (var feederLocation in request.FeederLocations)
            {
                m_Log.Debug($"<< FeederInterlocking GetFeederMaintenanceStatus feederLocation: '{feederLocation.ToString()}'");
                // Only the first location for a repeated FeederId is kept. For example, locations
                // for A, B, A give two entries, with A taken from its first occurrence.
                if (!accpetRequestFeeders.ContainsKey(feederLocation.FeederId))
                {
                    accpetRequestFeeders.Add(feederLocation.FeederId, feederLocation);

                    // A missing Machine, or a missing name or type on it, becomes an empty string
                    // rather than null.
                    feedersAdditionalInfo.Add(new FeedersAdditionalInfo
                    {
                        FeederId = feederLocation.FeederId,
                        FeederType = feederLocation.FeederType,
                        Location = feederLocation.Location,
                        MachineName = feederLocation.Machine?.MachineName != null ? feederLocation.Machine.MachineName : "",
                        MachineType = feederLocation.Machine?.MachineType != null ? feederLocation.Machine.MachineType : "",
                        LineName = feederLocation.Machine?.LineName != null ? feederLocation.Machine.LineName : "",
                        Track = feederLocation.Track,
                    });;
                }
            }

            // With no feeders nothing is sent, and the empty list is returned at the end.
            if (accpetRequestFeeders.Count > 0)
            {
                // Feeders F1 and F2 give "F1,F2". The reply is parsed in the same comma-separated
                // form.
                var feederToRequest = string.Join(",", accpetRequestFeeders.Keys.ToArray());
                // we can only request if we have registered this event
                if (!m_SharedServices.EventDispatcher.IsEventIdRegistered("FeederInterlocking.Event.InterlockingRequest"))
                {
                    // Without a registered event no request is raised. The log says the feeders
                    // are accepted, and the response list stays empty.
                    m_Log.Warning($"Feeder Interlocking is not activated in the controller side, so *Accepting* feeders: '{feederToRequest}'");
                }
                else
                {
                    // The ID list and one object per feeder from FeedersAdditionalInfo.ToJson go
                    // out as event properties.
                    var feederInterlockingRequest = new EventOccurrence("FeederInterlocking.Event.InterlockingRequest", new Dictionary<string, object>
                    {

                        { "FeederInterlocking.Property.Feeder.IdList", feederToRequest },
                        { "FeederInterlocking.Property.Feeder.AdditionalInfo", feedersAdditionalInfo.Select(x => x.ToJson()).ToArray() },
                    });

                    m_Log.Debug($"Getting Feeder Interlocking Request from feeders '{feederToRequest}'. Will wait '{m_ExtensionSettings.StatusReplyTimeout}' ms for a reply.");
                    // The returned handle is waited on below, and the reply is later read by the
                    // same MessageId.
                    var interlockingRequestWaitHandle = m_SharedServices.Requests.QueueRequest(feederInterlockingRequest);
                    // Blocks the incoming call for up to StatusReplyTimeout milliseconds, which is
                    // 60000 by default.
                    var result = interlockingRequestWaitHandle.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.StatusReplyTimeout));
                    if (!result)
                    {
                        // The request is marked as timed out by MessageId, and the method falls
                        // through to return an empty list.
                        m_SharedServices.Requests.RequestTimeout(feederInterlockingRequest.MessageId);
                        m_Log.Error($"Feeder Interlocking Request with id '{feederInterlockingRequest.MessageId}' timedout after '{m_ExtensionSettings.StatusReplyTimeout}' ms! Accepting feeders: '{feederToRequest}'");
                    }
                    else
                    {
                        // A signalled handle can still give null here. In that case the method
                        // logs and returns an empty list.
                        var commandReceived = m_SharedServices.Requests.GetReply(feederInterlockingRequest.MessageId);
                        if (commandReceived != null)
                        {
                            // The reply is acknowledged before its parameters are read.
                            commandReceived.SetReply(true);
                            // Defaults when a parameter is absent are results "1", reasons
                            // "Unknown reply received" and empty feeder IDs. With all three
                            // absent, each splits into one element and the counts match. The
                            // single empty feeder ID is then skipped unless a requested feeder has
                            // an empty ID.
                            var results = commandReceived.Parameters.Get("RequestResults", "1");
                            var Reason = commandReceived.Parameters.Get("Reasons", "Unknown reply received");
                            var FeedersId = commandReceived.Parameters.Get("FeedersId", "");
                            m_Log.Debug($"<< Feeder Interlocking result for '{feederInterlockingRequest.MessageId}' ");
                            m_Log.Debug($"  FeedersId='{FeedersId}'");
                            m_Log.Debug($"  RequestResults='{results}'");
                            m_Log.Debug($"  Reasons='{Reason}'");

                            // Results and Reasons are received as comma separated, so we have to process it
                            string[] resultValues = results.Split(',');
                            string[] reasonValues = Reason.Split(',');
                            string[] feederValues = FeedersId.Split(',');
                            // Entries are matched by position, so all three lists must have the
                            // same length. For example, FeedersId "F1,F2" with RequestResults "0"
                            // gives 2 against 1, and neither feeder gets a result.
                            if (resultValues.Count() == reasonValues.Count() && reasonValues.Count() == feederValues.Count())
                            {
                                for (int idx = 0; idx < feederValues.Length; idx++)
                                {
                                    var feederId = feederValues[idx];
                                    var reason = reasonValues[idx];
                                    // -1 is passed as the default. Whatever ToInt returns, any
                                    // value other than 0 or 1 is forced to 1 below.
                                    var resultState = resultValues[idx].ToInt(-1);

                                    // Checking of the passing values are correct. It can be any numeric value, but its constant are defined as 0 (Accept) and 1 (Reject)
                                    // All other number are defaulted to 1 (Reject)
                                    if (resultState != 0 &&
                                        resultState != 1)
                                    {
                                        m_Log.Debug($"Received unexpected Result on Reply. Rejecting...: FeederId:'{feederId}'='{resultValues[idx]}' ");
                                        // For example, result "5" with reason "bad" becomes
                                        // ResultState 1 with reason "Wrong value received '5'.
                                        // Rejecting. bad".
                                        resultState = 1;
                                        reason = $"Wrong value received '{resultValues[idx]}'. Rejecting. {reason}";
                                    }

                                    // IDs in the reply that were not requested are logged and
                                    // dropped. Requested feeders missing from the reply get no
                                    // entry at all.
                                    if (!accpetRequestFeeders.ContainsKey(feederId))
                                    {
                                        m_Log.Debug($"Received unexpected feederId on Reply: FeederId:'{feederId}'='{resultState}' Reason:'{reason}'");
                                        continue;
                                    }

                                    var feedeLocation = accpetRequestFeeders[feederId];
                                    m_Log.Debug($"<< Outputting: FeederId:'{feederId}'='{resultState}' Reason:'{reason}'");
                                    // Location data is copied from the original request; only
                                    // ResultState and Reason come from the reply.
                                    var feederMaintenance = new FeederMaintenanceStatusInfo
                                    {
                                        FeederId = feederId,

                                        DockingStation = feedeLocation.DockingStation,
                                        Location = feedeLocation.Location,
                                        Machine = feedeLocation.Machine,
                                        TableId = feedeLocation.TableId,
                                        TableState = feedeLocation.TableState,
                                        Device = feedeLocation.Device,
                                        FeederType = feedeLocation.FeederType,
                                        Track = feedeLocation.Track,
                                        FeederTypeSpiOidLong = feedeLocation.FeederTypeSpiOidLong,
                                        Divisions = feedeLocation.Divisions,

                                        ResultState = resultState,
                                        Reason = reason
                                    };
                                    feederMaintenanceStatus.Add(feederMaintenance);
                                    
                                }
                            }
                            else
	                        {
                                // On a count mismatch the status list stays empty, and the
                                // response below is still sent.
                                m_Log.Debug("Received unexpected number of results, feeders or reasons.");
                            }
                        }
                        else
                        {
                            m_Log.Debug($"<< Not sure what happen here, but let's reply to the OIB...");
                        }

                        // For Debug only purpose
                        m_SharedServices.DebugDumper.Dump(feederMaintenanceStatus, @"FeederInterlocking", @"feederMaintenanceStatusResponse");
                        // This return covers every case where the handle was signalled, including
                        // a null reply and mismatched counts.
                        return new GetFeederMaintenanceStatusResponse
                        {
                            FeederMaintenanceStatusInfos = feederMaintenanceStatus
                        };
                    }
                }
            }

            // Reached when there were no feeders, no registered event, or a timeout; the list is
            // empty in each case.
            return new GetFeederMaintenanceStatusResponse
            {
                FeederMaintenanceStatusInfos = feederMaintenanceStatus
            };
        }
        #endregion
    }
}
