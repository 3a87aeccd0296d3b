// Stand-in for the manufacturing host process that loads this driver, which can't be had here. It
// does the host's part only: creates Startup, calls CreateHandler, registers the log, connect and
// disconnect handlers, connects with the communication settings read from a JSON file, and then
// calls the driver's delegates on typed commands, printing what comes back and every event.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.Host
{
    /// <summary>
    /// Returns 2 for a wrong argument count, else 0 on quit or end of input.
    /// </summary>
    public static class Program
    {
        private const string Usage = @"commands:
  get <property> [<property> ...]      GetValues
  set <property> <json value>          SetValues
  exec <command id> [<json object>]    ExecuteCommand with those parameters
  register <event id> [<json object>]  RegisterEvent; an occurrence that carries Internal.RequestId
                                       is answered with that object as the reply's parameters
  unregister <event id>                UnregisterEvent
  disconnect                           Disconnect
  quit";

        /// <summary>
        /// The delegates of the object that CreateHandler returns, by name.
        /// </summary>
        private static Dictionary<string, Func<object, Task<object>>> s_Driver;

        /// <summary>
        /// Every Print takes this lock, so output from driver callbacks and from EventPrinter's
        /// Task.Run replies is written one call at a time with the main loop's.
        /// </summary>
        private static readonly object s_Sync = new object();

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: Host.exe <settings.json>");
                return 2;
            }

            object handler = new Startup().CreateHandler(null).Result;
            // Each public property is read once and cast to Func<object, Task<object>>, so a
            // property of another type throws here; Call finds delegates by these names and throws
            // KeyNotFoundException for a name the handler lacks.
            s_Driver = handler.GetType().GetProperties().ToDictionary(p => p.Name, p => (Func<object, Task<object>>)p.GetValue(handler));

            // These go in before Connect, so what the driver reports to them while connecting
            // already has a receiver; unlike the later calls they are not wrapped in Print.
            foreach (string name in new[] { "log", "connect", "disconnect" })
            {
                Call("RegisterEventHandler", new Dictionary<string, object> { { "eventName", name }, { "callback", Printer(name) } });
            }
            // Reading and parsing the settings run inside the lambda, so a missing file or bad
            // JSON prints as a Connect failure and the command loop still starts.
            Print("Connect", () => Call("Connect", ToPlain(JToken.Parse(File.ReadAllText(args[0])))));
            Print(Usage);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Split once at the first space into command and rest, and the rest once more, so
                // "set speed {"a": 1}" gives property speed and JSON text {"a": 1} with its inner
                // space kept.
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                string command = words[0];
                string rest = words.Length > 1 ? words[1].Trim() : "";
                string[] restWords = rest.Split(new[] { ' ' }, 2);
                switch (command)
                {
                    case "":
                        break;
                    case "get":
                        Print("GetValues", () => Call("GetValues", rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
                        break;
                    case "set":
                        // SetValues gets an object whose properties array holds one entry;
                        // originalValue is always null, and with no JSON text the value is null
                        // too.
                        dynamic values = new ExpandoObject();
                        values.properties = new object[]
                        {
                            new Dictionary<string, object> { { "key", restWords[0] }, { "originalValue", null }, { "value", Json(restWords.ElementAtOrDefault(1)) } }
                        };
                        Print("SetValues", () => Call("SetValues", values));
                        break;
                    case "exec":
                        // Without JSON the command gets empty parameters, as Command replaces null
                        // with an empty dictionary; JSON that is not an object is passed
                        // unchanged.
                        Print("ExecuteCommand", () => Call("ExecuteCommand", Command(restWords[0], Json(restWords.ElementAtOrDefault(1)))));
                        break;
                    case "register":
                        // Parsed once at registration and shared by every occurrence of the event;
                        // if it is not a JSON object, EventPrinter only prints and never replies.
                        object reply = Json(restWords.ElementAtOrDefault(1));
                        Print("RegisterEvent", () => Call("RegisterEvent", new Dictionary<string, object> { { "eventId", restWords[0] }, { "callback", EventPrinter(restWords[0], reply) } }));
                        break;
                    case "unregister":
                        Print("UnregisterEvent", () => Call("UnregisterEvent", new Dictionary<string, object> { { "eventId", rest } }));
                        break;
                    case "disconnect":
                        Print("Disconnect", () => Call("Disconnect", null));
                        break;
                    case "quit":
                        return 0;
                    default:
                        Print(Usage);
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Blocks until the driver's task ends; GetAwaiter().GetResult() rethrows the task's own
        /// exception rather than an AggregateException, so Print shows the driver's message.
        /// </summary>
        private static object Call(string name, object input)
        {
            return s_Driver[name](input).GetAwaiter().GetResult();
        }

        /// <summary>
        /// A handler for RegisterEventHandler that prints what it receives.
        /// </summary>
        private static Func<object, Task<object>> Printer(string name)
        {
            // A null input prints as an empty object; log shows only verbosity and message, other
            // events their whole JSON on one line, and each call answers true.
            return input =>
            {
                JObject data = JObject.FromObject(input ?? new { });
                Print(name == "log" ? $"[log] {data["verbosity"]}: {data["message"]}" : $"[{name}] {data.ToString(Formatting.None)}");
                return Task.FromResult<object>(true);
            };
        }

        /// <summary>
        /// A handler for RegisterEvent that prints each occurrence and answers those that carry a
        /// request id with the given reply parameters.
        /// </summary>
        private static Func<object, Task<object>> EventPrinter(string eventId, object reply)
        {
            return input =>
            {
                JObject occurrence = JObject.FromObject(input);
                Print($"[event] {occurrence.ToString(Formatting.Indented)}");
                // Internal.RequestId is read as one key of the Properties object, not as a path;
                // without Properties or that key no reply is sent.
                object requestId = (occurrence["Properties"] as JObject)?["Internal.RequestId"]?.ToString();
                if (requestId != null && reply is Dictionary<string, object> parameters)
                {
                    // The copy leaves the registered dictionary unchanged across occurrences; if
                    // it already holds Internal.ReplyId, the initializer's Add throws.
                    Dictionary<string, object> replyParameters = new Dictionary<string, object>(parameters) { { "Internal.ReplyId", requestId } };
                    // Not awaited, so the callback answers true without waiting for
                    // ExecuteCommand; e.g. register X {"ok":true} and an occurrence with request
                    // id 7 sends ExecuteCommand X with {"ok":true,"Internal.ReplyId":"7"}.
                    Task.Run(() => Print("reply ExecuteCommand", () => Call("ExecuteCommand", Command(eventId, replyParameters))));
                }
                return Task.FromResult<object>(true);
            };
        }

        private static Dictionary<string, object> Command(string commandId, object parameters)
        {
            return new Dictionary<string, object> { { "commandId", commandId }, { "parameters", parameters ?? new Dictionary<string, object>() } };
        }

        private static object Json(string text)
        {
            return string.IsNullOrEmpty(text) ? null : ToPlain(JToken.Parse(text));
        }

        /// <summary>
        /// JSON as the host hands it to the driver: objects as dictionaries, arrays as arrays.
        /// </summary>
        private static object ToPlain(JToken token)
        {
            // Recurses through objects and arrays, giving dictionaries and object arrays; any
            // other token is cast to JValue and unwrapped, e.g. 1 to a long, 1.5 to a double, null
            // to null.
            switch (token)
            {
                case JObject obj:
                    return obj.Properties().ToDictionary(p => p.Name, p => ToPlain(p.Value));
                case JArray array:
                    return array.Select(ToPlain).ToArray();
                default:
                    return ((JValue)token).Value;
            }
        }

        /// <summary>
        /// Any exception, including one thrown while building the input inside the lambda, is
        /// printed as a failure; a string result prints as it is, anything else as indented JSON.
        /// </summary>
        private static void Print(string name, Func<object> call)
        {
            try
            {
                object result = call();
                Print($"{name} -> {(result as string ?? JsonConvert.SerializeObject(result, Formatting.Indented))}");
            }
            catch (Exception ex)
            {
                Print($"{name} failed: {ex.Message}");
            }
        }

        private static void Print(string text)
        {
            lock (s_Sync)
            {
                Console.WriteLine(text);
            }
        }
    }
}
