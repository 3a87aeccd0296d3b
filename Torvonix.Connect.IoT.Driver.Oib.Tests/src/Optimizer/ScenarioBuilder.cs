/*
 * Sets up a shared test scenario. A mock configuration manager gets the default factory layout,
 * and a mock optimizer is registered with it under "Enterprise". A mock driver then connects with
 * one Optimizer extension, and finally the caller's callback receives the driver and optimizer.
 */
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Optimizer
{
    public class ScenarioBuilder
    {
        public async Task Run(Action<MockDriver,MockOptimizerServer> test) {
            // Setup MockServer
            var configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();

            var optimizer = new MockOptimizerServer();
            // The optimizer is registered before Connect is called, so its service description is
            // already with the configuration manager when the driver connects.
            configurationServer.RegisterMockService("Enterprise", optimizer.GetServiceDescription());

            // Setup MockDriver
            var driver = new MockDriver();
            // Asserting the state on both sides of Connect stops the scenario before the callback
            // if the driver starts out connected or fails to connect.
            Assert.IsFalse(driver.IsConnected);
            var libPath = driver.CalculatePossibleLibDirectory();
            var extensions = new List<Object>();
            // In this extension entry, statusReplyTimeout evaluates to 30*1000 = 30000. The
            // computed libPath is passed as the extension's path.
            extensions.Add(new Dictionary<String, Object>()
            {
                { "name","Optimizer" },
                { "assembly","Torvonix.Connect.IoT.Driver.Oib.Optimizer.<SDK>.dll" },
                { "path",libPath},
                { "entryPoint","ExtensionMain"},
                { "settings",new Dictionary<String,Object>
                    {
                        { "enableMode","OnePerEnterprise" },
                        { "callbackPort",0 },
                        { "statusReplyTimeout",30*1000 }
                    }
                }
            });
            // The driver is pointed at the mock configuration manager's own address and port.
            await driver.Connect(new Dictionary<string, object>(){
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port},
                { "localInterface", "127.0.0.1"},
                { "enableOibTraceData", false},
                { "callbackBasePort", 10000},
                { "sdkVersion","Test" },
                { "extensions",extensions.ToArray() }
            });
            Assert.IsTrue(driver.IsConnected);

            // If test is null, Run only connects and then completes.
            test?.Invoke(driver,optimizer);
        }
    }
}
