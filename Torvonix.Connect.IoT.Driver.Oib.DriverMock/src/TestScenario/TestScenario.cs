using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario
{
  /// <summary>
  /// Makes it possible to just setup certain behavior, such as enabling eventing extension.
  /// We might for instance be extending this so that it can set other configuration values such as SPI-server to mock, so that we don't need to set this up manually every time.
  /// </summary>
  public class TestScenario
  {
    MockConfigurationManager configurationServer;
    bool _expectIsConnected = true;
    Dictionary<string, object> _extraConfigurations = new Dictionary<string, object>();
    ConcurrentDictionary<string, List<EventOccurrence>> _eventOccurrences = new ConcurrentDictionary<string, List<EventOccurrence>>();
    List<object> _extensions = new List<object>();

    public MockConfigurationManager ConfigurationServer
    {
      get { return configurationServer; }
      private set { configurationServer = value; }
    }

    public MockDriver Driver { get; private set; }

    public TestScenario()
    {
      ConfigurationServer = new MockConfigurationManager();
      Driver = new MockDriver();
    }

    public TestScenario RegisterSPIServer(string layoutElement = "Enterprise", MockSiplaceProServer server = null)
    {
      if (server == null)
      {
        server = new MockSiplaceProServer();

        // Add dummy data.
        server.AddDefaultDummyData();
      }
      configurationServer.RegisterMockService(layoutElement, server.GetServiceDescription());

      return this;
    }

    /// <summary>
    /// Set expectation for if driver should be connected after calling Connect
    /// </summary>
    /// <param name="value">True if we expect a connection success</param>
    /// <returns>TestScenario</returns>
    public TestScenario ExpectConnectToBe(bool value)
    {
      _expectIsConnected = value;
      return this;
    }

    /// <summary>
    /// Make it possible to change extra configuration settings.
    /// </summary>
    /// <param name="name">Specified case sensitive in spec.json, such as enterpriseName</param>
    /// <param name="value">Value</param>
    /// <returns>TestScenario</returns>
    public TestScenario ExtraConfiguration(string name, object value)
    {
      _extraConfigurations[name] = value;
      return this;
    }

    /// <summary>
    /// Method to connect the driver and check if it is connected as expected.
    /// </summary>
    /// <returns>TestScenario</returns>
    public async Task<TestScenario> Connect()
    {
      // Connect may only run once per scenario state, since a driver that is already connected
      // fails this assertion.
      Assert.IsFalse(this.Driver.IsConnected);

      Dictionary<string, object> configurations = new Dictionary<string, object>()
      {
        { "configurationManagerAddress", configurationServer.Address },
        { "configurationManagerPort", configurationServer.Port },
        { "callbackBasePort", 6000 },
        { "sdkVersion", "Test" },
        { "extensions", _extensions.ToArray() },
      };

      // Extra configurations are applied last, so they override the defaults above, including
      // address, port and extensions.
      foreach (var config in _extraConfigurations)
      {
        configurations[config.Key] = config.Value;
      }

      await Driver.Connect(configurations);

      if (_expectIsConnected)
      {
        // Connected state depends on the connect event having already run its handler when
        // Driver.Connect returns.
        Assert.IsTrue(Driver.IsConnected);
      }
      else
      {
        Assert.IsFalse(Driver.IsConnected);
      }

      return this;
    }

    public async Task<object> Disconnect()
    {
      return await Driver.Disconnect();
    }

    /// <summary>
    /// Subscribe to events
    /// </summary>
    /// <param name="eventName">Name of the event</param>
    /// <returns>TestScenario</returns>
    public TestScenario SubscribeEvent(string eventName)
    {
      // A second subscription to the same event is ignored, so each event gets one handler and one
      // list.
      if (!_eventOccurrences.ContainsKey(eventName))
      {
        List<EventOccurrence> occurrences = new List<EventOccurrence>();
        // The handler appends from thread-pool threads, so appends and filtered reads lock the list.
        Driver.RegisterEvent(eventName, evt => { lock (occurrences) occurrences.Add(evt); });
        _eventOccurrences.AddOrUpdate(eventName, occurrences);
      }

      return this;
    }

    /// <summary>
    /// Get all event occurrences for a named event.
    /// </summary>
    /// <param name="eventName">Name of event</param>
    /// <param name="predicate">Filter for items</param>
    /// <returns>List of event occurrences</returns>
    public List<EventOccurrence> GetEventOccurrences(string eventName, Func<EventOccurrence, bool> predicate = null)
    {
      // An unsubscribed event name gives an empty list rather than throwing; without a predicate
      // the live list itself is returned, not a copy.
      List<EventOccurrence> results = _eventOccurrences.GetValue(eventName, new List<EventOccurrence>());

      if (predicate != null)
      {
        lock (results) results = results.Where(predicate).ToList();
      }

      return results;
    }

    /// <summary>
    /// Wait for an event to occur, or timeout.
    /// </summary>
    /// <param name="timeout">Timeout in milliseconds</param>
    /// <param name="eventName">Name of event</param>
    /// <param name="predicate">Filter for items</param>
    /// <param name="errorMessage">Error message in case of timeout</param>
    public void WaitForEventOccurrence(int timeout, string eventName, Func<EventOccurrence, bool> predicate = null, string errorMessage = null)
    {
      TestUtilities.WaitFor(timeout, errorMessage ?? $"Event occurrence didn't occur after {timeout} ms", () =>
      {
        return GetEventOccurrences(eventName, predicate).Count() > 0;
      });
    }

    /// <summary>
    /// Clear event occurrences
    /// </summary>
    /// <param name="eventName">Name of event</param>
    public void ClearEventOccurrences(string eventName)
    {
      // Throws KeyNotFoundException if the event was never subscribed.
      _eventOccurrences[eventName].Clear();
    }

    /// <summary>
    /// Get all event occurrences for the single named event, subscribed. Will throw if more than one event has been subscribed
    /// </summary>
    /// <param name="predicate">Filter for items</param>
    /// <returns>List of event occurrences</returns>
    public List<EventOccurrence> GetEventOccurrences(Func<EventOccurrence, bool> predicate = null)
    {
      return GetEventOccurrences(GetSingleSubscribedEventName("GetEventOccurrences"), predicate);
    }

    /// <summary>
    /// Wait for an event to occur, or timeout, for the single named event, subscribed. Will throw if more than one event has been subscribed
    /// </summary>
    /// <param name="timeout">Timeout in milliseconds</param>
    /// <param name="predicate">Filter for items</param>
    /// <param name="errorMessage">Error message in case of timeout</param>
    public void WaitForEventOccurrence(int timeout, Func<EventOccurrence, bool> predicate = null, string errorMessage = null)
    {
      WaitForEventOccurrence(timeout, GetSingleSubscribedEventName("WaitForEventOccurrence"), predicate, errorMessage);
    }

    /// <summary>
    /// Clear event occurrences for the single subscribed event. Will throw if more than one event has been subscribed
    /// </summary>
    public void ClearEventOccurrences()
    {
      ClearEventOccurrences(GetSingleSubscribedEventName("ClearEventOccurrences"));
    }

    private string GetSingleSubscribedEventName(string caller)
    {
      // Zero subscriptions also throws, not only more than one.
      if (_eventOccurrences.Count != 1)
      {
        throw new Exception($"This method ({caller}) can only be used with one event subscribed");
      }
      return _eventOccurrences.First().Key;
    }

    /// <summary>
    /// Add eventing extension with default settings, and register the SPI-server so that TestScenario can mock sequences it to return.
    /// </summary>
    /// <param name="isa95Path">Path to mirror in Isa95 mock server</param>
    /// <param name="description">Service description to IsA95 mock server</param>
    /// <returns>TestScenario</returns>
    public TestScenario AddEventingExtension(string isa95Path, ServiceDescription description)
    {
      return AddExtension("Eventing", "OnePerEnterprise", isa95Path, description);
    }

    /// <summary>
    /// Add eventing extension, and register the SPI-server so that TestScenario can mock sequences it to return.
    /// </summary>
    /// <param name="enableMode">Siplace File event trigger mode</param>
    /// <param name="isa95Path">Path to mirror in Isa95 mock server</param>
    /// <param name="description">Service description to IsA95 mock server</param>
    /// <returns>TestScenario</returns>
    public TestScenario AddEventingExtension(string enableMode, string isa95Path, ServiceDescription description)
    {
      return AddExtension("Eventing", enableMode, isa95Path, description);
    }

    /// <summary>
    /// AddExtension, and register the SPI-server so that TestScenario can mock sequences it to return.
    /// </summary>
    /// <param name="name">Name of extension, Eventing for instance</param>
    /// <param name="enableMode">Siplace File event trigger mode</param>
    /// <param name="isa95Path">Path to mirror in Isa95 mock server</param>
    /// <param name="description">Service description to IsA95 mock server</param>
    /// <param name="settings">Any additional settings to the extension/integration</param>
    /// <returns>TestScenario</returns>
    public TestScenario AddExtension(string name, string enableMode, string isa95Path = null, ServiceDescription description = null, Dictionary<string, object> settings = null)
    {
      Dictionary<string, object> fullSettings = new Dictionary<string, object>()
      {
        { "enableMode", enableMode },
        { "callbackPort", 0 },
        { "statusReplyTimeout", 30_000 }
      };

      if (settings != null)
      {
        foreach (var setting in settings)
        {
          fullSettings[setting.Key] = setting.Value;
        }
      }

      _extensions.Add(new Dictionary<string, object>()
      {
        // Datacollection = eventing
        { "name", name },
        { "assembly", $"Torvonix.Connect.IoT.Driver.Oib.{name}.<SDK>.dll" },
        { "path", Driver.CalculatePossibleLibDirectory() },
        { "entryPoint", "ExtensionMain" },
        { "settings", fullSettings }
      });

      // Register the mock server for the Eventing extension.
      if (description != null)
      {
        ConfigurationServer.RegisterMockService(isa95Path, description);
      }

      return this;
    }

    public TestScenario SetMultiSite()
    {
      // Indentation in the template sets the hierarchy, and text after "|" holds comma-separated
      // key=value attributes for that node.
      return SetFactoryLayout(@"
                Enterprise
                    Site1
                        Area1
                            Line1
                                StationA|SIPLACEProPath=Line1\\StationA,SIPLACEProOID=123,SIPLACEProObjectType=Station
                                StationB
                            Line2
                                StationC
                                StationD
                    Site2
                    Site3
            ");
    }

    public TestScenario SetOneSite()
    {
      return SetFactoryLayout(@"
                Enterprise
                    Site1
            ");
    }

    public TestScenario SetNoSites()
    {
      return SetFactoryLayout(@"
                Enterprise
            ");
    }

    public TestScenario SetOneSiteMultipleLines()
    {
      return SetFactoryLayout(@"
                Enterprise
                    Site1
                        Area1
                            Line1|SIPLACEProPath=Line1,SIPLACEProOID=10,SIPLACEProObjectType=Line
                                StationA|SIPLACEProPath=Line1\\StationA,SIPLACEProOID=11,SIPLACEProObjectType=Station
                                StationB|SIPLACEProPath=Line1\\StationB,SIPLACEProOID=12,SIPLACEProObjectType=Station
                            Line2|SIPLACEProPath=Line2,SIPLACEProOID=20,SIPLACEProObjectType=Line
                                StationC|SIPLACEProPath=Line2\\StationC,SIPLACEProOID=21,SIPLACEProObjectType=Station
                                StationD|SIPLACEProPath=Line2\\StationD,SIPLACEProOID=22,SIPLACEProObjectType=Station
            ");
    }

    public TestScenario SetFactoryLayout(string layout)
    {
      ConfigurationServer.SetFactoryLayoutFromTemplate(layout);
      return this;
    }
  }
}
