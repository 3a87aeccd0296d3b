/*
 * Holds the mock driver's state: a handler instance, the text of every logged line, and a
 * connected flag. Only the handler's connect and disconnect callbacks change that flag. The
 * constructor subscribes those callbacks and a log callback, which write timestamped lines to the
 * console, optionally coloured, and append them to Log. CalculatePossibleLibDirectory separately
 * walks up the folder tree to find a lib folder holding mock assemblies.
 */
using Torvonix.Connect.IoT.Driver.Oib.SdkMock;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.DriverMock
{
  public partial class MockDriver
  {
    StringBuilder m_Log = new StringBuilder();
    OibHandler m_Handler;
    bool m_IsConnected = false;

    public string Log { get { return m_Log.ToString(); } }
    public OibHandler Instance { get { return m_Handler; } }
    public bool IsConnected { get { return m_IsConnected; } }

    public bool ColorizeOutputs { get; set; } = false;

    /// <summary>
    /// Held across colour, write and reset so concurrent coloured lines from this instance do not
    /// pick up each other's colour.
    /// </summary>
    object m_Sync = new object();

    public MockDriver()
    {
      // Created before the registrations below, which send their callbacks through m_Handler.
      m_Handler = new OibHandler();

      RegisterEventHandler("log", OnLog);
      RegisterEventHandler("connect", OnConnect);
      RegisterEventHandler("disconnect", OnDisconnect);
    }

    public string CalculatePossibleLibDirectory()
    {
      string path = Path.GetDirectoryName(Environment.GetEnvironmentVariable("NCrunch.OriginalProjectPath") ?? System.Reflection.Assembly.GetExecutingAssembly().Location);
      path = Path.GetFullPath(path);

      string directory = path;

      // Do a reverse search on path, searching every lib directory containing mock driver dlls.
      // We do this to find integration dlls (like Eventing), which is situated in a lib folder, along with driver package without .dep.json
      while (true)
      {
        // Each pass lists the parent's children, i.e. the current directory and its siblings. From
        // C:\a\b\bin it checks C:\a\b\lib, then C:\a\lib, then C:\lib, and ends once the root has
        // no parent.
        DirectoryInfo parent = Directory.GetParent(directory);
        if (parent == null)
        {
          break;
        }

        string[] dirs = Directory.GetDirectories(parent.FullName);
        // Matches only a lib folder after a backslash, compared case-sensitively.
        string libFolder = dirs.FirstOrDefault(d => d.EndsWith(@"\lib"));
        if (libFolder != null)
        {
          List<string> dlls = Directory.EnumerateFiles(libFolder, $"Torvonix.Connect.IoT.Driver.Oib.*.Mock.dll").ToList();

          if (dlls.Count > 0)
          {
            return libFolder;
          }
        }
        directory = parent.FullName;
      }

      // If for whatever reason SDK wasn't found, we still set a path, because otherwise it USUALLY results in parts of sdk to go bad (like assemblies becoming runtime errors).
      return path;
    }

    async Task<object> OnLog(object inputValues)
    {
      // A null or inconvertible member falls back to "info" and an empty message.
      string verbosity = GetValue(inputValues, "verbosity", "info");
      string message = GetValue(inputValues, "message", "");

      LogMessage(verbosity, message);

      return null;
    }

    void LogMessage(string verbosity, string message)
    {
      // Example: "14:03:07 info: started".
      string line = DateTime.Now.ToString("HH:mm:ss") + " " + verbosity + ": " + message;

      if (this.ColorizeOutputs)
      {
        ConsoleColor color = ConsoleColor.DarkGray;

        // A null verbosity counts as debug. Names that match no case, including the "warn" used by
        // OnDisconnect, keep DarkGray.
        switch ((verbosity ?? "debug").ToLowerInvariant())
        {
          case "debug":
            color = ConsoleColor.DarkGray;
            break;

          case "info":
            color = ConsoleColor.Cyan;
            break;

          case "warning":
            color = ConsoleColor.Yellow;
            break;

          case "error":
            color = ConsoleColor.Red;
            break;
        }

        lock (this.m_Sync)
        {
          Console.ForegroundColor = color;
          Console.WriteLine(line);
          Console.ResetColor();
        }
      }
      else
      {
        Console.WriteLine(line);
      }

      m_Log.AppendLine(line);
    }

    async Task<object> OnConnect(object inputValues)
    {
      // IsConnected is set here by the handler's callback, not by MockDriver.Connect itself.
      m_IsConnected = true;
      this.LogMessage("info", "");
      this.LogMessage("info", "*** Connected!!! ***");
      this.LogMessage("info", "");

      return null;
    }

    async Task<object> OnDisconnect(object inputValues)
    {
      m_IsConnected = false;
      this.LogMessage("warn", "");
      this.LogMessage("warn", "*** Disconnected!!! ***");
      this.LogMessage("warn", "");

      return null;
    }
  }
}
