/*
 * Simulates the setup center: HandleRequest switches on the request's method name, reads the
 * arguments as JSON or raw values, and returns a string, mostly JSON. State shared across calls is
 * subscriptions by topic, table locations by machine and location number, packaging units by UID,
 * and the Configuration answered as is. Callers seed tables with AddTableLocation and set
 * Configuration; move-in and move-out requests then change table states that later readiness and
 * actual-setup queries report. SendEvent pushes events to the addresses recorded by Subscribe2 and
 * counts deliveries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.SetupCenter
{
    public class MockSetupCenterServer : MockOibServer
    {
        private string m_Address;
        private int m_Port;


        /// <summary>
        /// Port and Address report the base server's values, not the fields this class's
        /// constructor sets.
        /// </summary>
        public int Port => base.Port;
        public string Address => base.Address;

        /// <summary>
        /// Topic keys ignore case, so "Events" and "events" share one subscriber list.
        /// </summary>
        private Dictionary<string, List<Subscription>> m_SubscribedTopics = new Dictionary<string, List<Subscription>>(StringComparer.InvariantCultureIgnoreCase);



        private Dictionary<string, Object> m_InternalData = new Dictionary<string, object>();

        /// <summary>
        /// The table locations of each machine, by machine id and location number. TableState 1
        /// means the location's table is inserted, 0 that it is moved out.
        /// </summary>
        private Dictionary<string, Dictionary<int, TableLocation>> m_TableLocations = new Dictionary<string, Dictionary<int, TableLocation>>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// The packaging units the setup center holds, by UID.
        /// </summary>
        private Dictionary<string, PackagingUnit> m_PackagingUnits = new Dictionary<string, PackagingUnit>(StringComparer.InvariantCultureIgnoreCase);


        /// <summary>
        /// The lines, machines and docking stations the setup center answers GetConfiguration with.
        /// </summary>
        public Configuration Configuration { get; set; } = new Configuration();

        public MockSetupCenterServer(string address, int port) : base()
        {
            m_Address = address;
            m_Port = (port <= 0) ? TcpServer.GetFreePort(1024) : port;

        }

        public MockSetupCenterServer(int port) : this("127.0.0.1", port)
        {
        }

        public MockSetupCenterServer() : this("127.0.0.1", 0)
        {
        }

        public override string HandleRequest(TcpPacketRequest req)
        {
            switch (req.Method)
            {
                case "Subscribe2":
                    {
                        // Arguments are positional: topic, notify-to address, end time, delivery
                        // mode name.
                        var topic = req.Arguments[0].ToString();

                        var notifyTo = new EndpointAddress(req.Arguments[1].ToString());

                        // An unboxing cast: the argument must already be a boxed DateTime, and a
                        // string there throws InvalidCastException.
                        var endTo = (DateTime)req.Arguments[2];

                        // Parsed by enum member name; an unknown name makes Enum.Parse throw
                        // ArgumentException.
                        var deliveryMode = (DeliveryModeType)Enum.Parse(typeof(DeliveryModeType), req.Arguments[3].ToString());

                        // set delivery information
                        var subscription = new Subscription
                        {
                            Delivery = new Delivery()
                            {
                                NotifyTo = notifyTo,

                                DeliveryMode = deliveryMode.ToString()
                            },
                            Manager = new SubscriptionManager() { Identifier = new Identifier(Guid.NewGuid().ToString()) }
                        };

                        // The list is created on a topic's first subscription. Repeats are kept:
                        // one address subscribing twice gets two entries, and SendEvent then
                        // delivers to it twice.
                        if (!m_SubscribedTopics.ContainsKey(topic))
                        {
                            m_SubscribedTopics.Add(topic, new List<Subscription>());
                        }

                        m_SubscribedTopics[topic].Add(subscription);



                        // The caller gets the new GUID identifier as a plain string, not JSON.
                        return subscription.Manager.Identifier.Value;
                    }
                case "GetSubscriptions":
                    {
                        var descriptor = JsonConvert.DeserializeObject<SubscriptionDescriptor>(req.Arguments[0].ToString());

                        List<Subscription> subsc;
                        // An unknown topic answers "[]" rather than null.
                        if (!m_SubscribedTopics.TryGetValue(descriptor.Topic, out subsc) || subsc == null)
                        {
                            subsc = new List<Subscription>();
                        }

                        return JsonConvert.SerializeObject(subsc);
                    }
                // Answers a fixed ready result with one table location; only the machine id comes
                // from the request, and m_TableLocations isn't consulted.
                case "SiplaceSetupCenter/IsMachineReadyForMoveOutChangeoverTables":
                    {
                        string machineId = JsonConvert.DeserializeObject<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.IsMachineReadyForMoveOutChangeoverTablesRequest>(req.Arguments[0].ToString()).MachineId;

                        return JsonConvert.SerializeObject(
                            new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.IsMachineReadyForMoveOutChangeoverTablesResponse()
                            {
                                ResultState = 1,
                                Messages = new List<string>() { "This is a sample message" },
                                TableLocationsMoveOut = new List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableLocationMoveOut>()
                                {

                                    new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableLocationMoveOut() {
                                        IsReadyToMoveOut = true,
                                        ErrorCode = 0,
                                        TableLocation = new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.TableLocation()
                                        {
                                            TableId = "1",
                                            Machine = new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MachineLocator()
                                            {
                                                MachineId = machineId,
                                                MachineName = "Statio1",
                                                MachineType = "Sx2",
                                                LineName= "Line1",
                                                LinePath = "Line1"
                                            },
                                            Location = 1,
                                            TableState = 1,
                                            Device = 1,
                                            IsConstantTable = true,
                                            DockingStation = new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.DockingStation()
                                            {
                                                DockingStationId = "1"
                                            }
                                        }
                                    }
                                }

                            });
                    }

                case "SiplaceSetupCenter/IsMachineReadyForMoveInChangeoverTables":
                    {
                        var request = JsonConvert.DeserializeObject<IsMachineReadyForMoveInChangeoverTablesRequest>(req.Arguments[0].ToString());
                        // ResultState stays 1 for a known machine even when nothing is ready. E.g.
                        // location 1 in and location 2 out yields entries with ready false and
                        // error 4, then ready true and error 0.
                        var response = new IsMachineReadyForMoveInChangeoverTablesResponse() { ResultState = 1 };
                        // A null machine id is looked up as an empty string, since a null
                        // dictionary key throws.
                        if (!m_TableLocations.TryGetValue(request.MachineId ?? "", out var locations))
                        {
                            response.ResultState = 0;
                            response.Messages.Add($"Machine '{request.MachineId}' has no table locations");
                        }
                        else
                        {
                            // A location is ready for a table to move in while its table is out.
                            response.TableLocationsMoveIn = locations.Values.Select(l => new TableLocationMoveIn() { IsReadyToMoveIn = l.TableState == 0, ErrorCode = l.TableState == 0 ? 0 : 4, TableLocation = l }).ToList();
                        }
                        return JsonConvert.SerializeObject(response);
                    }

                case "SiplaceSetupCenter/MoveChangeoverTableIntoStationLocation":
                    {
                        var request = JsonConvert.DeserializeObject<MoveChangeoverTableIntoStationLocationRequest>(req.Arguments[0].ToString());
                        var response = new MoveChangeoverTableIntoStationLocationResponse();
                        // Target state 1 means in; error codes are those documented on MoveTable.
                        int errorCode = MoveTable(request.MachineId, request.LocationNumber, request.DeviceNumber, 1, response.Messages);
                        response.ResultState = errorCode == 0 ? 1 : 0;
                        if (errorCode == 0)
                        {
                            // MoveTable returns 0 only after finding both the machine and the
                            // location, so these indexers find their keys. The entry shows the
                            // now-inserted table, hence not ready to move in.
                            response.TableLocationsMoveIn.Add(new TableLocationMoveIn() { IsReadyToMoveIn = false, TableLocation = m_TableLocations[request.MachineId][request.LocationNumber] });
                        }
                        return JsonConvert.SerializeObject(response);
                    }

                case "SiplaceSetupCenter/MoveChangeoverTableOutOfStationLocation":
                    {
                        var request = JsonConvert.DeserializeObject<MoveChangeoverTableOutOfStationLocationRequest>(req.Arguments[0].ToString());
                        // Messages is created here so that MoveTable has a list to append to.
                        var response = new MoveChangeoverTableOutOfStationLocationResponse() { Messages = new List<string>() };
                        // E.g. moving out a table that is already out gives error 3 and
                        // ResultState 0.
                        response.ErrorCode = MoveTable(request.MachineId, request.LocationNumber, request.DeviceNumber, 0, response.Messages);
                        response.ResultState = response.ErrorCode == 0 ? 1 : 0;
                        return JsonConvert.SerializeObject(response);
                    }

                case "SiplaceSetupCenter/GetConfiguration":
                    // Serialized as currently set, so changes to Configuration show in the next
                    // call.
                    return JsonConvert.SerializeObject(Configuration);

                case "SiplaceSetupCenter/GetActualSetups":
                    {
                        var machineIds = JsonConvert.DeserializeObject<List<string>>(req.Arguments[0].ToString());
                        var setups = new Dictionary<string, MachineSetup>();
                        // Machines without table locations are skipped: asking for ["M1","M9"]
                        // with only M1 seeded returns just M1.
                        foreach (string machineId in machineIds.Where(m => m_TableLocations.ContainsKey(m)))
                        {
                            setups[machineId] = new MachineSetup()
                            {
                                MachineLocator = new MachineLocator() { MachineId = machineId },
                                Tables = m_TableLocations[machineId].Values.Where(l => l.TableState == 1).Select(l => new Table() { TableID = l.TableId }).ToList()
                            };
                        }
                        return JsonConvert.SerializeObject(setups);
                    }

                case "SiplaceSetupCenter/Create":
                case "SiplaceSetupCenter/Update":
                case "SiplaceSetupCenter/Delete":
                case "SiplaceSetupCenter/LockPackagingUnits":
                case "SiplaceSetupCenter/UnlockPackagingUnits":
                    {
                        // All five calls share one path; the first argument is a JSON list of
                        // units.
                        var packagingUnits = JsonConvert.DeserializeObject<List<PackagingUnit>>(req.Arguments[0].ToString());
                        // The method suffix is the call name, e.g. "LockPackagingUnits". The
                        // optional second argument is the lock reason, null when absent. ToList
                        // runs every change before the reply; in a Create batch with a repeated
                        // UID, the first succeeds and the second is refused.
                        var results = packagingUnits.Select(p => ChangePackagingUnit(req.Method.Substring("SiplaceSetupCenter/".Length), p, req.Arguments.ElementAtOrDefault(1)?.ToString())).ToList();
                        // Lock and Unlock answer a response that wraps the results; the others the results alone.
                        return req.Method.EndsWith("PackagingUnits") ? JsonConvert.SerializeObject(new PackagingUnitResponse() { Results = results }) : JsonConvert.SerializeObject(results);
                    }

                default:
                    // Any method not listed above raises NotImplementedException naming the
                    // method.
                    throw new NotImplementedException($"MockSetupCenterServer/HandleRequest/{req.Method}");
            }
        }

        /// <summary>
        /// Adds a table location to a machine; a table with the given id stands there, inserted
        /// or moved out.
        /// </summary>
        public void AddTableLocation(string machineId, int location, int device, string tableId, bool inserted)
        {
            // Machine keys ignore case, so "m1" and "M1" share one set of locations.
            if (!m_TableLocations.ContainsKey(machineId))
            {
                m_TableLocations.Add(machineId, new Dictionary<int, TableLocation>());
            }
            // Re-adding a location replaces it entirely, resetting its table id, device and state.
            m_TableLocations[machineId][location] = new TableLocation()
            {
                TableId = tableId,
                Machine = new MachineLocator() { MachineId = machineId },
                Location = location,
                Device = device,
                TableState = inserted ? 1 : 0
            };
        }

        /// <summary>
        /// Moves the table of a machine's location in (state 1) or out (state 0). Returns the
        /// changeover error code: 0 when done, 1 for an unknown location, 3 when the table is
        /// already out, 4 when it is already in.
        /// </summary>
        private int MoveTable(string machineId, int location, int device, int state, List<string> messages)
        {
            TableLocation tableLocation = null;
            // An unknown machine and an unknown location on a known machine both give code 1.
            if (!m_TableLocations.TryGetValue(machineId ?? "", out var locations) || !locations.TryGetValue(location, out tableLocation))
            {
                messages.Add($"Machine '{machineId}' has no table location {location}");
                return 1;
            }
            // Moving to the current state is refused: in again gives 4, out again gives 3.
            if (tableLocation.TableState == state)
            {
                messages.Add($"The table of machine '{machineId}' location {location} is already {(state == 1 ? "in" : "out")}");
                return state == 1 ? 4 : 3;
            }
            // Changes the stored object in place, so later readiness and actual-setup queries see
            // the new state and device.
            tableLocation.TableState = state;
            tableLocation.Device = device;
            return 0;
        }

        /// <summary>
        /// Applies one packaging-unit call (Create, Update, Delete, LockPackagingUnits,
        /// UnlockPackagingUnits) to the units held. Result state 1 means done, 0 refused.
        /// </summary>
        private PackagingUnitResult ChangePackagingUnit(string call, PackagingUnit packagingUnit, string reason)
        {
            // Starts as done, carrying the request's own unit.
            var result = new PackagingUnitResult() { ResultState = 1, PackagingUnit = packagingUnit, Messages = new List<PackagingUnitResultMessage>() };
            // A Create with a null or empty UID gets a new GUID, which no held unit has, so it
            // passes the existence check.
            if (call == "Create" && string.IsNullOrEmpty(packagingUnit.UID))
            {
                packagingUnit.UID = Guid.NewGuid().ToString();
            }
            // A null UID counts as unknown, which avoids a null-key lookup.
            bool known = packagingUnit.UID != null && m_PackagingUnits.ContainsKey(packagingUnit.UID);
            // Create needs an unknown UID; every other call needs a known one. E.g. an Update for
            // a UID never created is refused with "is unknown".
            if (call == "Create" ? known : !known)
            {
                result.ResultState = 0;
                result.Messages.Add(new PackagingUnitResultMessage() { Message = $"Packaging unit '{packagingUnit.UID}' {(known ? "already exists" : "is unknown")}" });
                return result;
            }
            switch (call)
            {
                case "Create":
                case "Update":
                    // Stores the request's object itself, so an Update replaces the whole unit,
                    // including its lock entries.
                    m_PackagingUnits[packagingUnit.UID] = packagingUnit;
                    break;
                case "Delete":
                    m_PackagingUnits.Remove(packagingUnit.UID);
                    break;
                case "LockPackagingUnits":
                    // Lock and unlock answer with the stored unit, not the request's copy.
                    result.PackagingUnit = m_PackagingUnits[packagingUnit.UID];
                    // Appends one entry with the reason and the current UTC time; locking twice
                    // leaves two entries.
                    result.PackagingUnit.LockInfos = (result.PackagingUnit.LockInfos ?? new List<LockInfo>()).Concat(new[] { new LockInfo() { Message = reason, Date = DateTime.UtcNow } }).ToList();
                    break;
                case "UnlockPackagingUnits":
                    result.PackagingUnit = m_PackagingUnits[packagingUnit.UID];
                    // Unlock clears every lock entry at once.
                    result.PackagingUnit.LockInfos = new List<LockInfo>();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Each call makes a new GUID, so two calls give two different net.tcp URLs.
        /// </summary>
        public ServiceDescription GetServiceDescription()
        {
            // Uses the base class address and port, not m_Address and m_Port from this
            // constructor.
            string url = $"net.tcp://{base.Address}:{base.Port}/MockOibServer/SetupCenter/{Guid.NewGuid()}";
            return new ServiceDescription()
            {
                ServiceName = "SIPLACE.SetupCenter.MaterialControl",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new System.Collections.Generic.List<Uri>()
                {
                    new Uri(url)
                }
            };
        }


        /// <summary>
        /// Gets the list of subscribers for a topic
        /// </summary>
        /// <param name="topic">Subscription topic</param>
        /// <returns>Returns list of subscribers</returns>
        public List<string> GetSubscribers(string topic)
        {
            List<string> subscribers = new List<string>();

            // Lookup ignores case; an unknown topic yields an empty list.
            if (m_SubscribedTopics.ContainsKey(topic))
            {

                foreach (var sub in m_SubscribedTopics[topic])
                {
                    // The notify-to address given as the second Subscribe2 argument.
                    subscribers.Add(sub.Delivery.NotifyTo.ToString());
                }

            }

            return subscribers;
        }

        /// <summary>
        /// Sends a setup-center event to the proxies subscribed to the topic (see
        /// SiplaceSetupCenter.SubscribeToCoreEventsExtended) and returns how many took it.
        /// </summary>
        public int SendEvent(string topic, SetupCenterEventDataRequest request)
        {
            int sent = 0;
            foreach (string subscriber in GetSubscribers(topic))
            {
                var client = new TcpSimpleClient(subscriber, 2000);
                try
                {
                    // The reply is discarded; only whether the call threw matters.
                    client.RequestSimple<string>("SetupCenterEvent", client.SerializeObject(request));
                    sent++;
                }
                catch (Exception ex)
                {
                    // A failure is logged and skipped, so one unreachable subscriber doesn't stop
                    // the rest: with three subscribers and one down, the method returns 2.
                    Console.WriteLine($"SetupCenterEvent to '{subscriber}' failed: {ex.Message}");
                }
            }
            return sent;
        }


    }
}
