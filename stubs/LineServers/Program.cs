// Stand-in for the line's OIB servers, which can't be had here. It serves the mock SDK's
// configuration manager on 127.0.0.1 with the factory layout read from a file, starts the mock
// servers of the selected modules (one per extension, see ServerModule) and registers them, and
// then fires the servers' events at the driver on typed commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: LineServers.exe <port> <factory-layout.json> [<layout element>] [<module> ...]");
                return 2;
            }

            var configurationManager = new MockConfigurationManager("127.0.0.1", int.Parse(args[0]));
            configurationManager.SetFactoryLayout(File.ReadAllText(args[1]));
            string layoutElement = args.Length > 2 ? args[2] : "Enterprise";

            List<ServerModule> modules = typeof(Program).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(ServerModule)) && !t.IsAbstract)
                .Select(t => (ServerModule)Activator.CreateInstance(t))
                .Where(m => args.Length <= 3 || args.Skip(3).Contains(m.Name, StringComparer.OrdinalIgnoreCase))
                .ToList();

            foreach (ServerModule module in modules)
            {
                module.Start(configurationManager, layoutElement);
            }

            Console.WriteLine($"configuration manager: 127.0.0.1:{configurationManager.Port}");
            foreach (var service in configurationManager.RegisteredServices)
            {
                Console.WriteLine($"{service.ServiceName} at '{service.ConfiguredFactoryLayoutElement?.Path ?? "(global)"}': {string.Join(" ", service.MetadataEndpoints ?? new List<Uri>())}");
            }

            var commands = modules.SelectMany(m => m.Commands).ToDictionary(c => c.Key, c => c.Value, StringComparer.OrdinalIgnoreCase);
            Console.WriteLine("type 'help' for the commands, 'quit' to stop");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                if (words[0] == "quit")
                {
                    break;
                }
                if (words[0] == "help" || !commands.ContainsKey(words[0]))
                {
                    foreach (var command in commands)
                    {
                        Console.WriteLine($"{command.Key} {command.Value.Usage}");
                    }
                    continue;
                }
                try
                {
                    commands[words[0]].Run(words.Skip(1).ToArray());
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"{words[0]} failed: {ex.Message}");
                }
            }

            modules.ForEach(m => m.Stop());
            configurationManager.StopServer();
            return 0;
        }
    }
}
