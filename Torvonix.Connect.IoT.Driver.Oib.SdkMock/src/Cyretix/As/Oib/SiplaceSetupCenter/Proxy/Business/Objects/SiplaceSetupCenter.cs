using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Newtonsoft.Json;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a proxy to the SiplaceSetupCenter service.
    /// </summary>
    public class SiplaceSetupCenter : IDisposable
    {
        /// <summary>
        /// SubscriptionID
        /// </summary>
        public Identifier SubscriptionId { get; set; }

        /// <summary>
        /// CallbackEndpointAddress
        /// </summary>
        public EndpointAddress CallbackEndpointAddress { get; set; }

        /// <summary>
        /// CallbackEndpointString
        /// </summary>
        public string CallbackEndpointString { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class.
        /// </summary>
        public SiplaceSetupCenter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address.</param>
        /// <param name="binding">The binding.</param>  
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding)
            : this()
        {
            // A null endpointAddress throws NullReferenceException on the next line. The binding
            // argument is not used.
            this.CallbackEndpointAddress = endpointAddress;
            // The endpoint is kept as text as well as the address object, and both are set from
            // the same argument.
            this.CallbackEndpointString = endpointAddress.ToString();
        }
        
        /// <summary>
        /// Event wrapper for PrinterMaterialVerified event
        /// </summary>
        public event PrinterMaterialVerifiedEvent PrinterMaterialVerified;

        /// <summary>
        /// Event wrapper for PrinterToolVerified event
        /// </summary>
        public event PrinterToolVerifiedEvent PrinterToolVerified;

        /// <summary>
        /// Event wrapper for PrinterConsumablesUpdated event
        /// </summary>
        public event PrinterConsumablesUpdatedEvent PrinterConsumablesUpdated;

        /// <summary>
        /// Event wrapper for MaterialReordered event
        /// </summary>
        public event MaterialReorderedEvent MaterialReordered;

        /// <summary>
        /// Event wrapper for MaterialMoved event
        /// </summary>
        public event MaterialMovedEvent MaterialMoved;

        /// <summary>
        /// Event wrapper for InstantFeederRemoved event
        /// </summary>
        public event InstantFeederRemovedEvent InstantFeederRemoved;

        /// <summary>
        /// Event wrapper for InstantFeederPlaced event
        /// </summary>
        public event InstantFeederPlacedEvent InstantFeederPlaced;

        /// <summary>
        /// Event wrapper for FeederRemoved event
        /// </summary>
        public event FeederRemovedEvent FeederRemoved;

        /// <summary>
        /// Event wrapper for FeederPlaced event
        /// </summary>
        public event FeederPlacedEvent FeederPlaced;
        /// <summary>
        /// Create a new packaging unit for a specific component.
        /// </summary>
        /// <param name="packagingUnits">The package units to create.</param>
        /// <remarks>Service call: SiplaceSetupCenter/Create</remarks>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResult[] Create(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnit[] packagingUnits)
        {
            return this.Request<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResult[]>("SiplaceSetupCenter/Create", (object)packagingUnits);
        }

        /// <summary>
        /// Update an existing packaging unit
        /// </summary>
        /// <param name="packagingUnits">The package units to update.</param>
        /// <remarks>Service call: SiplaceSetupCenter/Update</remarks>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResult[] Update(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnit[] packagingUnits)
        {
            return this.Request<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResult[]>("SiplaceSetupCenter/Update", (object)packagingUnits);
        }

        /// <summary>
        /// Delete an existing packaging unit.
        /// </summary>
        /// <param name="packagingUnits">The package units to delete.</param>
        /// <remarks>Service call: SiplaceSetupCenter/Delete</remarks>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResult[] Delete(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnit[] packagingUnits)
        {
            return this.Request<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResult[]>("SiplaceSetupCenter/Delete", (object)packagingUnits);
        }

        /// <summary>
        /// Lock one or multiple packaging units, so that the SSC can calibrate the packaging units before committing setups.
        /// </summary>
        /// <param name="puIDs">Packaging units to be locked</param>
        /// <param name="reason">Calibration</param>
        /// <remarks>Service call: SiplaceSetupCenter/LockPackagingUnits</remarks>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResponse LockPackagingUnits(System.Collections.Generic.List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnit> puIDs, string reason)
        {
            return this.Request<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResponse>("SiplaceSetupCenter/LockPackagingUnits", puIDs, reason);
        }
        
        /// <summary>
        /// Unlocks the packaging units.
        /// </summary>
        /// <param name="puIDs">The packaging units to be unlocked.</param>
        /// <remarks>Service call: SiplaceSetupCenter/UnlockPackagingUnits</remarks>
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResponse UnlockPackagingUnits(System.Collections.Generic.List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnit> puIDs)
        {
            return this.Request<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitResponse>("SiplaceSetupCenter/UnlockPackagingUnits", puIDs);
        }

        /// <summary>
        /// Sends one service call to the setup center at CallbackEndpointAddress and reads its JSON reply.
        /// An array argument is cast to object, so that it goes as one argument, not as the list.
        /// </summary>
        private T Request<T>(string method, params object[] args)
        {
            return new TcpSimpleClient(this.CallbackEndpointAddress, 2000).RequestJson<T>(method, args);
        }

        /// <summary>
        /// Dispose instance
        /// </summary>
        public void Dispose()
        {
            m_CallbackReceiver?.StopServer();
        }
        /// <summary>
        /// SubscribeToCoreEventsExtended
        /// </summary>
        /// <param name="coreComputerName">Core computer name.</param>
        /// <param name="corePortNumber">Core port number.</param>
        /// <param name="useCoreTcpPort">Use core TCP port.</param>
        /// <param name="strCallbackName">Callback name</param>
        /// <param name="callbackPortNumber">Callback port number</param>
        /// <param name="useCallbackTcpPort">Use callback TCP port</param>
        /// <remarks>Service call: SiplaceSetupCenter/SubscribeToCoreEventsExtended</remarks>
        public bool SubscribeToCoreEventsExtended(System.String coreComputerName, System.Int32 corePortNumber, System.Boolean useCoreTcpPort, System.String strCallbackName, System.Int32 callbackPortNumber, System.Boolean useCallbackTcpPort)
        {
            // The setup center sends its events to the callback at the callback's host and path.
            // Under Mono a port takes one listener, and the core opens its own receiver on the
            // callback port, so this one listens on a free port.
            var callback = new UriBuilder(_callbackUri);
            m_CallbackReceiver = new CallbackReceiver(this, callback.Host);
            callback.Port = m_CallbackReceiver.Port;
            callback.Path += "/" + strCallbackName;
            this.SubscriptionId = new Identifier(new TcpSimpleClient(this.CallbackEndpointAddress, 2000).RequestSimple<string>("Subscribe2", c_Topic, callback.Uri.ToString(), DateTime.MaxValue, DeliveryModeType.Push));
            return true;
        }

        /// <summary>
        /// The topic of the setup center's feeder and material events.
        /// </summary>
        private const string c_Topic = "SIPLACE:OIB:SetupCenter:NotifyNew";

        /// <summary>
        /// The callback address; the caller may set it before subscribing.
        /// </summary>
        private string _callbackUri;

        private CallbackReceiver m_CallbackReceiver;

        /// <summary>
        /// Takes the setup center's events at the callback and raises them on the proxy.
        /// </summary>
        private class CallbackReceiver : MockOibServer
        {
            private readonly SiplaceSetupCenter m_Proxy;

            public CallbackReceiver(SiplaceSetupCenter proxy, string address) : base(address, 0)
            {
                m_Proxy = proxy;
            }

            public override string HandleRequest(TcpPacketRequest req)
            {
                var request = JsonConvert.DeserializeObject<SetupCenterEventDataRequest>(req.Arguments[0].ToString());
                if (request.FeederPlacedReport != null) m_Proxy.FeederPlaced?.Invoke(new FeederPlacedReportRequest(request.FeederPlacedReport));
                if (request.InstantFeederPlacedReport != null) m_Proxy.InstantFeederPlaced?.Invoke(new FeederPlacedReportRequest(request.InstantFeederPlacedReport));
                if (request.InstantFeederRemovedReport != null) m_Proxy.InstantFeederRemoved?.Invoke(new FeederRemovedReportRequest(request.InstantFeederRemovedReport));
                if (request.MaterialMovedReport != null) m_Proxy.MaterialMoved?.Invoke(new MaterialMovedReportRequest(request.MaterialMovedReport));
                if (request.MaterialReorderReport != null) m_Proxy.MaterialReordered?.Invoke(new MaterialReorderReportRequest(request.MaterialReorderReport));
                return "true";
            }
        }

        /// <summary>
        /// MoveChangeoverTableOutOfStationLocation
        /// </summary>
        /// <param name="request">Request</param>
        public MoveChangeoverTableOutOfStationLocationResponse MoveChangeoverTableOutOfStationLocation(MoveChangeoverTableOutOfStationLocationRequest request)
        {
            return this.Request<MoveChangeoverTableOutOfStationLocationResponse>("SiplaceSetupCenter/MoveChangeoverTableOutOfStationLocation", request);
        }

        /// <summary>
        /// If table movement is detected, changes the machine state to differ from the changeover table
        /// </summary>
        /// <param name="request">Request</param>
        public MoveChangeoverTableIntoStationLocationResponse MoveChangeoverTableIntoStationLocation(MoveChangeoverTableIntoStationLocationRequest request)
        {
            return this.Request<MoveChangeoverTableIntoStationLocationResponse>("SiplaceSetupCenter/MoveChangeoverTableIntoStationLocation", request);
        }

        /// <summary>
        /// IsMachineReadyForMoveInChangeoverTables
        /// </summary>
        /// <param name="request">Request</param>
        public IsMachineReadyForMoveInChangeoverTablesResponse IsMachineReadyForMoveInChangeoverTables(IsMachineReadyForMoveInChangeoverTablesRequest request)
        {
            return this.Request<IsMachineReadyForMoveInChangeoverTablesResponse>("SiplaceSetupCenter/IsMachineReadyForMoveInChangeoverTables", request);
        }

        /// <summary>
        /// IsMachineReadyForMoveOutChangeoverTables
        /// </summary>
        /// <param name="request">Request</param>
        public IsMachineReadyForMoveOutChangeoverTablesResponse IsMachineReadyForMoveOutChangeoverTables(IsMachineReadyForMoveOutChangeoverTablesRequest request)
        {
            // The client connects to CallbackEndpointAddress, so that address must be set. Use the
            // two-argument constructor, because the parameterless one leaves it null. The 2000 is
            // passed through to TcpSimpleClient as given.
            TcpSimpleClient tcpSimpleClient = new TcpSimpleClient(this.CallbackEndpointAddress, 2000);

                // The request is sent under the service-call name as its key, and the reply comes
                // back as a raw JSON string.
                var response = tcpSimpleClient.RequestSimple<string>("SiplaceSetupCenter/IsMachineReadyForMoveOutChangeoverTables", request);
                // TypeNameHandling.None ignores any type names embedded in the reply, so only
                // IsMachineReadyForMoveOutChangeoverTablesResponse is ever built. A null or empty
                // reply makes DeserializeObject return null, and that null is returned to the
                // caller.
                return JsonConvert.DeserializeObject<IsMachineReadyForMoveOutChangeoverTablesResponse>(response,
                                    new JsonSerializerSettings
                                    {
                                        TypeNameHandling = TypeNameHandling.None
                                    });
        }

        /// <summary>
        /// GetConfiguration
        /// </summary>
        public Configuration GetConfiguration()
        {
            return this.Request<Configuration>("SiplaceSetupCenter/GetConfiguration");
        }

        /// <summary>
        /// Queries the SSC service to get the actual setup(s) of the specified machine(s). Machine IDs are specified using a list of strings and can either be an SMT MachineID, MES machine ID or MES station location. The service returns a dictionary with the ID specified as the key.
        /// </summary>
        /// <param name="machineIds">[lc: OrderedCollection(%even), type: MachineID]</param>
        /// <returns>[type: MachineSetup, creation: IndexedCollection(KeyIdentifier: Id)]</returns>
        public Dictionary<string,MachineSetup> GetActualSetups(List<string> machineIds)
        {
            return this.Request<Dictionary<string,MachineSetup>>("SiplaceSetupCenter/GetActualSetups", machineIds);
        }
    }
}
