/*
 * Start fetches the production lines from the mock configuration manager, adds one active,
 * partially online configuration per line to the server, registers the server's description under
 * the layout element and then adds the typed commands; Stop stops the server. The commands share
 * that configuration list with the server, so LineConfigurationChanged edits the stored entry or
 * appends a new one, e.g. an existing active line sent false with its mode unchanged gets change
 * type 4. Stations are named line\station from the first two arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Newtonsoft.Json;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.BoardGateKeeper;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The board gate keeper's side of the BoardGateKeeper extension: the mock server tells the
    /// driver each line's configuration (every line of the factory layout, active, waiting for the
    /// host's reply), the driver serves the board notification and registers it, and the typed
    /// commands call it as the gate keeper does when a board reaches a barcode reader.
    /// </summary>
    public class BoardGateKeeperModule : ServerModule
    {
        private MockConfigurationManager m_ConfigurationManager;
        private MockBoardGateKeeperServer m_Server;

        public override string Name => "BoardGateKeeper";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_ConfigurationManager = configurationManager;
            m_Server = new MockBoardGateKeeperServer();
            string lines = configurationManager.HandleRequest(new TcpPacketRequest { Method = "GetAllObjects<T>", Arguments = new object[] { "ProductionLine" } });
            foreach (Isa95Base line in JsonConvert.DeserializeObject<List<Isa95Base>>(lines))
            {
                m_Server.Service.LineConfigurations.Add(new LineConfiguration
                {
                    LineName = line.CustomAttributes["SIPLACEProPath"],
                    Active = true,
                    OperationMode = EnumOperationMode.PartiallyOnline,
                    TimeOfChange = DateTime.Now
                });
            }
            configurationManager.RegisterMockService(layoutElement, m_Server.GetServiceDescription());

            AddCommand("BoardGateKeeper.Ping", ": pings the driver's board notification", args =>
                Console.WriteLine($"BoardGateKeeper.Ping answered {Client().Ping()}"));
            AddCommand("BoardGateKeeper.BoardRequest", "<line> <station> <barcode>: a board at the reader asks whether it may be processed", args =>
            {
                BoardRequestResult result = Client().BoardRequest(new BoardRequestData { Position = Position(args), Board = Board(args) });
                Console.WriteLine($"BoardGateKeeper.BoardRequest answered: RequestResult '{result.RequestResult}', Reason '{result.Reason}', BoardPath '{result.BoardPath}', BoardSide '{result.BoardSide}', OverridingBarcode '{result.OverridingBarcode}'");
                foreach (SubPanelState panel in result.VIHResult?.SubPanelStates ?? new SubPanelState[0])
                {
                    Console.WriteLine($"  panel '{panel.PanelName}': place {panel.Place}, reason '{panel.Reason}'");
                }
            });
            AddCommand("BoardGateKeeper.BoardReleased", "<line> <station> <barcode>: a board left the reader", args =>
            {
                Client().BoardReleased(new BoardReleasedData { Position = Position(args), Board = Board(args) });
                Console.WriteLine("BoardGateKeeper.BoardReleased sent");
            });
            AddCommand("BoardGateKeeper.BoardFailed", "<line> <station> <barcode> <error id> <message ...>: a board failed", args =>
            {
                Client().BoardFailed(new BoardFailedData { Position = Position(args), Board = Board(args), ErrorId = int.Parse(args[3]), ErrorMessage = string.Join(" ", args.Skip(4)) });
                Console.WriteLine("BoardGateKeeper.BoardFailed sent");
            });
            AddCommand("BoardGateKeeper.ScannerConnectionStateChanged", "<line> <station> <scanner id> <state> <reason ...>: a reader connects or disconnects", args =>
            {
                Client().ScannerConnectionStateChanged(new ScannerConnectionChangedData
                {
                    LineName = args[0],
                    StationName = args[0] + "\\" + args[1],
                    ScannerId = args[2],
                    State = args[3],
                    Reason = string.Join(" ", args.Skip(4))
                });
                Console.WriteLine("BoardGateKeeper.ScannerConnectionStateChanged sent");
            });
            AddCommand("BoardGateKeeper.LineConfigurationChanged", "<line> <active true|false> <Online|PartiallyOnline>: changes a line's configuration and tells the driver", args =>
            {
                // The change type carries the flags of what changed: 2 line added, 4 active state,
                // 8 operation mode.
                int change = 0;
                LineConfiguration line = m_Server.Service.LineConfigurations.FirstOrDefault(l => l.LineName == args[0]);
                if (line == null)
                {
                    line = new LineConfiguration { LineName = args[0] };
                    m_Server.Service.LineConfigurations.Add(line);
                    change = 2;
                }
                EnumOperationMode mode = (EnumOperationMode)Enum.Parse(typeof(EnumOperationMode), args[2], true);
                line.LineConfigurationChangeType = change | (line.Active != bool.Parse(args[1]) ? 4 : 0) | (line.OperationMode != mode ? 8 : 0);
                line.Active = bool.Parse(args[1]);
                line.OperationMode = mode;
                line.TimeOfChange = DateTime.Now;
                Client().LineConfigurationChanged(line);
                Console.WriteLine("BoardGateKeeper.LineConfigurationChanged sent");
            });
        }

        public override void Stop()
        {
            m_Server?.Stop();
        }

        private static PositionData Position(string[] args)
        {
            return new PositionData { Line = args[0], Station = args[0] + "\\" + args[1], Conveyor = "Right", SubConveyor = "Single", Origin = "Top", BCRSide = "Top" };
        }

        private static BoardData Board(string[] args)
        {
            return new BoardData { Barcode = args[2], BoardTime = DateTime.Now };
        }

        /// <summary>
        /// The driver registers its board notification once it connects, so the client is made on
        /// each command.
        /// </summary>
        private IBoardNotification Client()
        {
            return m_Server.NewClient(m_ConfigurationManager.RegisteredServices);
        }
    }
}
