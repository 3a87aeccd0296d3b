/*
 * Start creates the mock server and registers its description under the layout element; each
 * command then makes a new client from the services registered at that moment and sends one
 * request built from its arguments, with order id and lane optional for a download and lane 0 when
 * left out. Stop stops the server.
 */
using System;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.LineControlInterceptor;
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The line control server's side of the LineControlInterceptor extension: it serves the line
    /// control server and sends the verification requests to the interceptor service that the
    /// extension registers, printing the verification result that comes back.
    /// </summary>
    public class LineControlInterceptorModule : ServerModule
    {
        private MockLineControlInterceptorServer m_Server;

        public override string Name => "LineControlInterceptor";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_Server = new MockLineControlInterceptorServer();
            configurationManager.RegisterMockService(layoutElement, m_Server.GetServiceDescription());

            AddCommand("LineControlInterceptor.VerifyRecipeDownloadRequest", "<line> <recipe> [<order id>] [<lane>]: asks the driver to verify a recipe download", args =>
            {
                Print("LineControlInterceptor.VerifyRecipeDownloadRequest", m_Server.NewClient(configurationManager.RegisteredServices).VerifyRecipeDownload(new VerifyRecipeDownloadRequest()
                {
                    LineName = args[0],
                    DownloadVerificationData = new[] { new DownloadVerificationData() { Recipe = args[1], OrderId = args.ElementAtOrDefault(2), Lane = int.Parse(args.ElementAtOrDefault(3) ?? "0") } }
                }));
            });
            AddCommand("LineControlInterceptor.VerifyRecipeActivationOnPrinterRequest", "<line> <station> <product>: asks the driver to verify a recipe activation on a printer", args =>
            {
                Print("LineControlInterceptor.VerifyRecipeActivationOnPrinterRequest", m_Server.NewClient(configurationManager.RegisteredServices).VerifyRecipeActivationOnZenverixPrinter(new VerifyRecipeActivationOnZenverixPrinterRequest()
                {
                    DeviceLocator = new DeviceLocator() { LineName = args[0], MachineName = args[1] },
                    ZenverixPrinterRecipeVerificationData = new ZenverixPrinterRecipeVerificationData() { ProductName = args[2], DateModified = DateTime.UtcNow.ToString("s") }
                }));
            });
            AddCommand("LineControlInterceptor.VerifyRecipeActivationOnSPIRequest", "<line> <station> <product>: asks the driver to verify a recipe activation on a solder paste inspection", args =>
            {
                Print("LineControlInterceptor.VerifyRecipeActivationOnSPIRequest", m_Server.NewClient(configurationManager.RegisteredServices).VerifyRecipeActivationOnProcessLens(new VerifyRecipeActivationOnProcessLensRequest()
                {
                    DeviceLocator = new DeviceLocator() { LineName = args[0], MachineName = args[1] },
                    ProcessLensRecipeVerificationData = new ProcessLensRecipeVerificationData() { ProductName = args[2], DateModified = DateTime.UtcNow.ToString("s") }
                }));
            });
            AddCommand("LineControlInterceptor.Ping", ": pings the driver's interceptor service", args =>
            {
                Console.WriteLine($"LineControlInterceptor.Ping: {m_Server.NewClient(configurationManager.RegisteredServices).Ping()}");
            });
        }

        public override void Stop()
        {
            m_Server?.Stop();
        }

        private static void Print(string request, MesVerificationResult result)
        {
            Console.WriteLine($"{request}: VerificationResult {(VerificationResult)result.VerificationResult}, Reason '{result.Reason}'");
        }
    }
}
